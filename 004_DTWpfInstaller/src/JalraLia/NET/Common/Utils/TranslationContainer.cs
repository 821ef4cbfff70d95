namespace JalraLia.NET.Common.Utils
{
    public static class TranslationContainer
    {
        /// <summary>
        /// String ids of the mount and mail pages. Where DTEngine.StringConsts has the same text
        /// under a like name its id is used; the others take ids from 20200 on, which no language
        /// library holds, so they show as their number.
        /// </summary>
        public enum DTTranslationString
        {
            Error = 5015,
            MariaDialog_WriteMode_Writeable = 8706,
            MariaDialog_WriteMode_ReadOnly = 8708,
            MountAs_HardDisk = 8823,
            None = 20201,
            CopyOperation_Validating_SourceWithoutQuotes = 20202,
            EmptySourcePath = 20203,
            MountingVHD_NoFolderToMountSelected = 20204,
            MountAs_Default = 20205,
            MountingVHD_NoEmptyFolderSelected = 20206,
            MountingVHD_NonEmptyFolderSelected = 20207,
            MountingVHD_FolderToMountShouldBeEmpty = 20208,
            FolderToMountIsLocked = 20209,
            HDD_Image_Cannot_Be_Mounted_As_VHD = 20210,
            HDD_Image_Cannot_Be_Mounted_As_VHD_Description = 20211,
            MariaAlert_MountingToFolderReadWrite = 20212,
            MariaAlert_RecModeSkipped = 20213,
            MariaDialog_WriteMode_MountingDifferencingAsReadOnly_Description = 20214,
            VHDCopiesWillBeCreated_Title = 20215,
            VHDCopiesWillBeCreated_Note = 20216,
            Go = 20217,
            Cloud_Notes_Empty = 20218,
            Mail_Page_Choose_Mail_Notifications = 20219,
            Mount = 20220,
            Create = 20221,
            Label_Too_Long_For_NTFS = 20222,
            Label_Too_Long_For_FAT32 = 20223,
            Backup_Empty_Task_Name = 20224,
            Backup_No_Network_Device = 20225,
            Backup_Empty_Source = 20226,
            Select_All = 20227,
            Unselect_All = 20228,
        }
    }
}
