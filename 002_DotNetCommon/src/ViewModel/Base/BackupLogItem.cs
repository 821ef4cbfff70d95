namespace DotNetCommon.ViewModel.Base
{
    /// <summary>
    /// One line of a backup task's log as shown in the logs dialog.
    /// </summary>
    public class BackupLogItem
    {
        public string TaskName { get; set; }
        public string DeviceName { get; set; }
        public string Time { get; set; }
        public string Message { get; set; }
    }
}
