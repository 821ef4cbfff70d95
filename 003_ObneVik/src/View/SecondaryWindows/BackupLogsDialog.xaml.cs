using System;
using System.Collections.Generic;
using System.IO;
using DotNetCommon;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Base;
using JalraLia.NET.Common.Utils.Clases;

namespace ObneVik.View.SecondaryWindows
{
    /// <summary>
    /// Shows the log lines of one backup task.
    /// </summary>
    public partial class BackupLogsDialog
    {
        private BackupLogsDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A local task's log is read from the backup log file under the task's GUID.
        /// </summary>
        public static void ShowDialogForTask(string taskGuid, string taskName)
        {
            var logs = new SerializableMap();
            string path = BackupUtils.GetLogFilePath();
            logs.LoadMap(File.Exists(path) ? File.ReadAllText(path) : null);
            string raw;
            logs.GetValue(taskGuid, out raw);
            ShowDialogForItems(taskName, FileTransferUtils.ParseBackupTaskLogs(raw, taskName, Environment.MachineName));
        }

        public static void ShowDialogForItems(string taskName, List<BackupLogItem> items)
        {
            var dialog = new BackupLogsDialog { Title = taskName, Owner = BaseApp.m_MainWnd };
            dialog.LogsList.ItemsSource = items;
            dialog.ShowDialog();
        }
    }
}
