using System.Collections.Generic;
using ToastNotificationControl;
using ToastNotificationControl.ViewModels;

namespace DTAgent
{
    /// <summary>
    /// A running transfer as FileTransferHandler tracks it: the other device, the file count and
    /// a log line per finished file, shown in the task's summary toast.
    /// </summary>
    public class TransferTask
    {
        public TransferTask(string devName)
        {
            deviceName = devName;
        }

        public string deviceName;
        public int FileCount;
        public List<TaskVM.LogEntry> logs = new List<TaskVM.LogEntry>();
    }

    public partial class FileTransferHandler
    {
        public CDSToaster Toaster { get; private set; }

        /// <summary>
        /// True while a sending or receiving task is tracked, from its start to its finish.
        /// </summary>
        public bool IsTransferring
        {
            get { return !m_SendingTasksDict.IsEmpty || !m_ReceivingTasksDict.IsEmpty; }
        }
    }
}
