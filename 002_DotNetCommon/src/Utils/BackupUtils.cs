using System;
using System.IO;

namespace DotNetCommon.Utils
{
    public static class BackupUtils
    {
        /// <summary>
        /// The log of the local backup tasks: a serialized map from task GUID to that task's log,
        /// in the form FileTransferUtils.ParseBackupTaskLogs reads.
        /// </summary>
        public static string GetLogFilePath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "JalraLia", "Backup", "Backup.log");
        }
    }
}
