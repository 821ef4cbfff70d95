namespace ObneVik.ViewModel.ImageCatalog.Items.Base
{
    /// <summary>
    /// The status of a backup task as the views show it; the values are those of
    /// ElriNex.EBackupTaskStatus.
    /// </summary>
    public enum UIBackupTaskStatus
    {
        Stopped = 0,
        Waiting = 1,
        Processing = 2,
        Idle = 3,
        WaitingForRemote = 4
    }
}
