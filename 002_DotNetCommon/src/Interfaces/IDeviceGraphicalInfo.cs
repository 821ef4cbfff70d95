/*
 * Supplies a bindable disc-space panel. Visibility properties show or hide each fill and legend,
 * string properties hold the formatted labels, and long properties hold the space amounts,
 * alongside two percentage values. Because the interface extends INotifyPropertyChanged,
 * implementers raise PropertyChanged so bound views update. RefreshDeviceGraphicalInfo is the one
 * method callers invoke to update the panel.
 */
using System.ComponentModel;
using System.Windows;
using DotNetCommon.Enums;

namespace DotNetCommon.Interfaces
{
	public interface IDeviceGraphicalInfo : INotifyPropertyChanged
	{
		Visibility VisibilityFinalized { get; }
		Visibility VisibilityNoDeviceFill { get; }
		Visibility VisibilityCustomDeviceFill { get; }
		Visibility VisibilityEmptyDeviceFill { get; }
		Visibility VisibilityUsedSpaceFill { get; }
		Visibility VisibilityPlannedSpaceFill { get; }
		Visibility VisibilityExceededSpaceFill { get; }
		Visibility VisibilityLegend { get; }

		Visibility VisibilityFreeSpaceLegend { get; }
		Visibility VisibilityUsedSpaceLegend { get; }
		Visibility VisibilityPlannedSpaceLegend { get; }
		Visibility VisibilityExceededSpaceLegend { get; }

		string MediaTypeStr { get; }
		string MediaSizeStr { get; }
		string FileSystemStr { get; }
		string AvailableSpaceStr { get; }
		string PlannedSpaceStr { get; }
		string ExceededSpaceStr { get; }
		string UsedSpaceStr { get; }
		/// <summary>
		/// The only settable enum here, so callers choose which DiscInfoPanelStatus state the panel
		/// shows.
		/// </summary>
		DiscInfoPanelStatus InfoPanelStatus { get; set; }
		long MaxSpace { get; }
		long FreeSpace { get; set; }
		long AvailableSpace { get; }
		long UsedSpace { get; set; }
		long PlannedSpace { get; set; }
		long ExceededSpace { get; }
		double UsedSpacePercentage { get; }
		double PlannedSpacePercentage { get; }

		void RefreshDeviceGraphicalInfo();
	}
}
