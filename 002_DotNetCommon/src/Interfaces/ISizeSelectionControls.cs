/*
 * Binds a size value to its MB or GB unit.
 */
using DotNetCommon.Enums;

namespace DotNetCommon.Interfaces
{
	public interface ISizeSelectionControls
	{
		bool IsSizeSelectionEnabled { get; }
		SizeMeasurement SizeMeasurement { get; set; }
		uint Size { get; set; }
	}
}
