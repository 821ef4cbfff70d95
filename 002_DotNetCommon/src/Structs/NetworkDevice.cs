using ElriNex;

namespace DotNetCommon.Structs
{
    /// <summary>
    /// A network device as the bus service reports it (TNetworkDevice).
    /// </summary>
    public struct NetworkDevice
    {
        public string Id { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// The service's device type number (JalraLia.NET.Common.DSEnums.NetDeviceType).
        /// </summary>
        public int Type { get; set; }

        public NetworkDevice(TNetworkDevice device)
        {
            Id = device.bsId;
            Name = device.bsName;
            Type = device.type;
        }
    }
}
