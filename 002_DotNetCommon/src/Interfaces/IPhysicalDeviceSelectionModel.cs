/*
 * Exposes an observable list of physical devices, the selected one, and a command for refreshing
 * the devices.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using DotNetCommon.ViewModel.Base;
using EngineLib;

namespace DotNetCommon.Interfaces
{
	internal interface IPhysicalDeviceSelectionModel
	{
		ICommand RefreshDevicesCommand { get; }
		ViewModelItemIPhysicalDevice CurrentPhysicalDevice { get; set; }
		ObservableCollection<ViewModelItemIPhysicalDevice> PhysicalDevices { get; }
	}
}
