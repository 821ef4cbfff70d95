/*
 * Binds a split-file toggle, its enabled state and a read-only SplitSize.
 */
namespace DotNetCommon.Interfaces
{
	public interface ISplitFileControls
	{
		bool IsSplitFileChecked { get; set; }
		bool IsSplitFileEnabled { get; }
		uint SplitSize { get; }
	}
}
