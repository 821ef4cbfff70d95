namespace JalraLia.NET.Common.DSEnums
{
    /// <summary>
    /// Where a backup task writes: a network device or an external (local or network) folder.
    /// </summary>
    public enum BackupTypeEnum
    {
        Network,
        External,
    }
}
