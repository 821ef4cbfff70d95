namespace DotNetCommon.Enums
{
    /// <summary>
    /// Enumeration of size measurement units.
    /// </summary>
    public enum SizeMeasurement
    {
        /// <summary>
        /// Megabytes. Enum value equals to 2.
        /// </summary>
        MB = 2, 

        /// <summary>
        /// Gigabytes. Enum value equals to 3.
        /// </summary>
        GB = 3
    }
}
