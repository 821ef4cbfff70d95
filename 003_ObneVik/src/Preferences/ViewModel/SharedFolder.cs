namespace ObneVik.Preferences.ViewModel
{
    /// <summary>
    /// Struct that defines a folder shared with the network devices
    /// </summary>
    public struct SharedFolder
    {
        /// <summary>
        /// Full path of the folder
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Name the devices see
        /// </summary>
        public string Name { get; set; }
    }
}
