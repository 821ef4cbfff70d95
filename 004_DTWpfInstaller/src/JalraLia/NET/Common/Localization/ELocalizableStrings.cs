namespace JalraLia.NET.Common.Localization
{
    /// <summary>
    /// String ids of the backup list, passed as plain ids. Where DTEngine.StringConsts has the
    /// same text under a like name its id is used; the others take ids from 20100 on, which no
    /// language library holds, so they show as their number.
    /// </summary>
    public static class ELocalizableStrings
    {
        public const int EmptySourcesList = 8727;
        public const int BackupsCatalog = 20101;
        public const int LocalBackups = 20102;
        public const int DeviceBackupServiceDisabled = 20103;
        public const int BackupOpenSourcePathError = 20104;
    }
}
