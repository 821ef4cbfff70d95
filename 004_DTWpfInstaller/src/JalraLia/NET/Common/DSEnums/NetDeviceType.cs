namespace JalraLia.NET.Common.DSEnums
{
    /// <summary>
    /// The bus service's network device type number, named for analytics. The first commit names
    /// no value, so a type is reported by its number.
    /// </summary>
    public enum NetDeviceType
    {
    }
}
