/*
 * Binds a drive label and HDDFS file system, plus formatting status.
 */
using DotNetCommon.Enums;

namespace DotNetCommon.Interfaces
{
	public interface IDriveFormatting
	{
		bool IsFormatting { get; }
		string DriveLabel { get; set; }
		HDDFS FileSystem { get; set; }
	}
}
