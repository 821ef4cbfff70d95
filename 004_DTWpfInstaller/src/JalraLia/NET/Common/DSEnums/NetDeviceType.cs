namespace JalraLia.NET.Common.DSEnums
{
    /// <summary>
    /// The bus service's network device type number, named for analytics. The first commit names
    /// no value; the numbers of the mobile types, which the backup pages test, are made up once
    /// and kept, and any other type is reported by its number.
    /// </summary>
    public enum NetDeviceType
    {
        Android = 1,
        IOS = 2
    }
}
