namespace JalraLia.NET.Common.DSEnums
{
    /// <summary>
    /// The bus service's network device type number, named for analytics. Only the mobile types,
    /// which the backup pages test, have a name; any other type is reported by its number.
    /// </summary>
    public enum NetDeviceType
    {
        Android = 1,
        IOS = 2
    }
}
