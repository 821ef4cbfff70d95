namespace ObneVik.Preferences.ViewModel
{
    /// <summary>
    /// Struct that defines the properties and fields that represent an interface on DTU
    /// </summary>
    public struct InterfaceItem
    {
        /// <summary>
        /// IP Address
        /// </summary>
        /// <value>
        /// The ip.
        /// </value>
        public string Ip { get; set; }
    }
}
