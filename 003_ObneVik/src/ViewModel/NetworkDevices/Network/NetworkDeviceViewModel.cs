/*
 * Wraps a device record from the service in a NetworkDevice and derives its kind from the numeric
 * Type. ToString returns the device name, which is what a list control shows when no template is
 * set.
 */
using DotNetCommon.Structs;
using ElriNex;
using JalraLia.NET.Common.DSEnums;

namespace ObneVik.ViewModel.NetworkDevices.Network
{
    /// <summary>
    /// A network device offered as a backup source.
    /// </summary>
    public class NetworkDeviceViewModel
    {
        public NetworkDevice Device { get; private set; }

        public bool IsIOSDevice => Device.Type == (int)NetDeviceType.IOS;

        public bool IsMobileDevice => IsIOSDevice || Device.Type == (int)NetDeviceType.Android;

        public NetworkDeviceViewModel(TNetworkDevice device)
        {
            Device = new NetworkDevice(device);
        }

        public override string ToString()
        {
            return Device.Name;
        }
    }
}
