namespace DotNetCommon.Enums
{
    /// <summary>
    /// Enumeration of UsbType.
    /// </summary>
    public enum UsbType
    {
        /// <summary>
        /// UsbType.Installation, 
        /// Windows media.
        /// </summary>
        Installation = 1,
        /// <summary>
        /// UsbType.WindowsToGo,
        /// Windows to go.
        /// </summary>
        WindowsToGo = 2
    }
}
