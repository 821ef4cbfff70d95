/*
 * Turns file-transfer, network-browse and backup events into toast notifications. Sending and
 * receiving tasks are tracked in two concurrent dictionaries keyed by the task id as a string. A
 * sending task is added when it is prepared and a receiving task when it starts. Each finished
 * file appends a log entry to its task. The finished event removes the task and passes its device
 * name, file count and logs to the summary toast, unless the user cancelled, in which case the
 * toast is only removed. Backup events use no dictionary: their toasts share an id hashed from the
 * backup's ids, and task details are read through the app's network device manager.
 */
using ElriNex;
using JalraLia.NET.Common.Utils;
using JalraLia.NET.Common.Utils.Clases;
using System.Runtime.InteropServices;
using ToastNotificationControl;
using DTAgent.ViewModels;
using ObneVik.ViewModel;
using DTAgent.Views;
using System.Windows.Threading;
using System.Windows;
using System.Collections.Concurrent;
using DotNetCommon.Utils;


namespace DTAgent
{
    using ToastNotificationControl.Utils;
    using ToastNotificationControl.ViewModels;

    public partial class FileTransferHandler : IFileTransferAuthHandler, IFTTaskProgressEventsHandler, IFTFileProgressEventsHandler, IFileTransferSmbBrowseEventsHandler, IFileTransferBackupTaskManagingEventsHandler, IFileTransferBackupExecutionEventsHandler
    {
        /// <summary>
        /// The toast action handler goes to the toaster, which raises every toast this class shows.
        /// </summary>
        public FileTransferHandler(IToastActionHandler handler)
        {
            m_ReceivingTasksDict = new ConcurrentDictionary<string, TransferTask>();
            m_SendingTasksDict = new ConcurrentDictionary<string, TransferTask>();
            Toaster = new CDSToaster(handler);
        }

        public void AuthorizeRequest(string devId, string devName, string ip, int authType)
        {
            Toaster.DisplayAuthToast(devId, devName, ip, (FileTransfer.eAuthType)authType);
        }

        public void OnAuthorizeWasStopped(string devId, string devName, int err, int authType)
        {
            Toaster.CancelAuth(devId, devName, err, (FileTransfer.eAuthType)authType);
        }

        public void OnPreparingSendingTask(TTaskIdent id, string devName)
        {
            TransferTask task = new TransferTask(devName);
            
            // A second preparation with the same task id replaces the earlier entry, and with it
            // its file count and logs, by a fresh one.
            m_SendingTasksDict.AddOrUpdate(id.taskId.ToString(), task, (s, transferTask) => task);

            Toaster.OnTaskPreparationToast(id, devName);
        }

        public void OnSendingTaskStarted(TTaskIdent id, string devName, int fileCnt)
        {
            TransferTask task;
            // A start with no tracked entry (never prepared, or already finished) sets no count
            // and shows no toast.
            if (!m_SendingTasksDict.TryGetValue(id.taskId.ToString(), out task))
                return;

            task.FileCount = fileCnt;
            // Stores the updated task back under its key.
            m_SendingTasksDict.AddOrUpdate(id.taskId.ToString(), task, (s, transferTask) => task);

            Toaster.OnTaskStartedToast(id, devName, fileCnt, true);
        }

        public void OnSendingTaskProgress(TTaskIdent id, TTaskProgressInfo progress)
        {
            // Progress needs no tracked entry; it reaches the toast by task id alone.
            Toaster.OnTaskProgressToast(id.taskId, progress);
        }

        public void OnSendingTaskFinished(TTaskIdent id, int err, bool repeat, bool isInitiator)
        {
                
            // The analytics event is sent before the lookup, so every finish reports it, tracked
            // or not, labelled with the error code's enum name.
            SenderGoogleAnalytics.SendMessageEvent("Catch", "Send", ((FileTransfer.DTError)err).ToString(), 0);
            TransferTask task;
            // TryRemove drops the entry whatever the outcome, so later file events for this id
            // find nothing and are ignored.
            if (!m_SendingTasksDict.TryRemove(id.taskId.ToString(), out task))
                return;

            // A user cancel closes the progress toast and shows no summary.
            if (err == (int)FileTransfer.DTError.DTERR_CANCELED_BY_USER)
            {
                Toaster.RemoveToast(id.taskId);
                return;
            }

            // Example: a task started with 3 files gets a summary with count 3 and one log entry
            // per file reported finished, three if all of them were.
            Toaster.DisplaySendingTaskFinishedToast(id, err, repeat, task.logs, task.deviceName, task.FileCount);
        }

        public void OnReceivingTaskStarted(TTaskIdent id, string devName, int fileCnt)
        {
            // Receiving has no preparation step, so the entry is created here, and a repeated
            // start for the same id resets its logs.
            TransferTask task = new TransferTask(devName);
            task.FileCount = fileCnt;
            m_ReceivingTasksDict.AddOrUpdate(id.taskId.ToString(), task, (s, transferTask) => task);

            Toaster.OnTaskStartedToast(id, devName, fileCnt, false);
        }

        public void OnReceivingTaskProgress(TTaskIdent id, TTaskProgressInfo progress)
        {
            Toaster.OnTaskProgressToast(id.taskId, progress);
        }

        public void OnReceivingTaskFinished(TTaskIdent id, int err)
        {
            TransferTask task;
            // An unknown id (never started, or already finished) shows nothing.
            if (!m_ReceivingTasksDict.TryRemove(id.taskId.ToString(), out task))
                return;

            if (err == (int)FileTransfer.DTError.DTERR_CANCELED_BY_USER)
            {
                Toaster.RemoveToast(id.taskId);
                return;
            }

            Toaster.DisplayReceivingTaskFinishedToast(id, err, task.logs, task.deviceName, task.FileCount);
        }

        public void OnFileSendingStarted(TTaskIdent id, string path) { }

        public void OnFileSendingFinished(TTaskIdent id, int err, int warn, TFSItem oldItem, TFSItem newItem)
        {
            TransferTask task;
            // File results for tasks that are no longer tracked are dropped.
            if (!m_SendingTasksDict.TryGetValue(id.taskId.ToString(), out task))
                return;

            // A sent file is logged under its source path with the flag true, while the receiving
            // side passes false and logs the saved path.
            task.logs.Add(new TaskVM.LogEntry(oldItem.Path, MessageUtils.GetFileTransferErrWarnText(err, warn, true), 
                                              MessageUtils.GetFileTransferErrorType(err, warn)));
            m_SendingTasksDict.AddOrUpdate(id.taskId.ToString(), task, (s, transferTask) => task);
        }

        public void OnFileReceivingStarted(TTaskIdent id, string path, string tmpPath) { }

        public void OnFileReceivingFinished(TTaskIdent id, int err, int warn, string savedToPath, string formattedPath)
        {
            TransferTask task;
            if (!m_ReceivingTasksDict.TryGetValue(id.taskId.ToString(), out task))
                return;

            task.logs.Add(new TaskVM.LogEntry(savedToPath, MessageUtils.GetFileTransferErrWarnText(err, warn, false),
                                              MessageUtils.GetFileTransferErrorType(err, warn)));
            m_ReceivingTasksDict.AddOrUpdate(id.taskId.ToString(), task, (s, transferTask) => task);
        }

        public void OnSmbStartedBrowsingMe(string devId, string devName)
        {
            Toaster.DisplayBeingBrowsedToast(devId, devName);
        }

        public void OnSmbFinishedBrowsingMe(string devId, int err)
        {
            // The browse toast is removed for any error code, success included.
            Toaster.RemoveBrowseToast(devId);
        }

        public void OnBackupTaskRemoved(TBackupTaskBaseInfo info)
        {
        }

        public void OnBackupTaskAdded(TBackupTaskInfo info)
        {
        }

        public void OnBackupTaskCurrentStatusUpdated(TBackupTaskBaseInfo info, EBackupTaskStatus status)
        {
            // Only the processing status raises a toast; every other status is ignored.
            if (status == EBackupTaskStatus.ebtsProcessing)
            {
                string devName = "";
                string taskName = "";
                TBackupTaskInfo task;
                // If the backup task cannot be read over COM, the toast is still shown, with an
                // empty device name and task name.
                try
                {
                    task = App.TrayBaseApp.networkDeviceManager.GetBackupTaskById(info);

                    // A task set to show no notifications on this PC gets no toast at all.
                    if (task.isDoNotShowNotificationOnPc == 1)
                        return;

                    SerializableMap devices = new SerializableMap();
                    // The connected device's info is a serialized map, and its "name" key gives
                    // the device shown in the toast.
                    devices.LoadMap(task.bsConnDeviceInfo);

                    devices.GetValue("name", out devName);
                    taskName = task.bsName;
                }
                catch (COMException)
                {
                }

                // The id from GetBackupTaskId is the same one used for progress and finish, so
                // those events act on this toast.
                Toaster.DisplayBackupToast(info, GetBackupTaskId(info), devName, taskName);
            }
        }

        public void OnBackupTaskLastStatusUpdated(TBackupTaskBaseInfo info, EBackupTaskChangingEvent status, int err)
        {
        }

        public void OnBackupTaskLastBackupTimeUpdated(TBackupTaskBaseInfo info, uint time)
        {
        }

        public void OnBackupTasksRemoveFinished(int err)
        {
        }

        public void OnBackupTaskStarted(TBackupTaskBaseInfo info)
        {
        }

        public void OnBackupTaskFinished(TBackupTaskBaseInfo info, int err)
        {
            // A cancelled backup only loses its toast, without any COM lookup.
            if (err == (int)FileTransfer.DTError.DTERR_CANCELED_BY_USER)
            {
                Toaster.RemoveToast(GetBackupTaskId(info));
                return;
            }

            // The lookup and the toast both run on the main dispatcher.
            ThreadHelper.ExecuteInMainDispatcher(() =>
            {
                TBackupTaskInfo task;
                try
                {
                    task = App.TrayBaseApp.networkDeviceManager.GetBackupTaskById(info);
                }
                catch (COMException)
                {
                    // A COM failure here is treated as the service having stopped, and no finished
                    // toast is shown.
                    App.TrayBaseApp.OnServiceStopped();
                    return;
                }

                // The do-not-show setting hides only successful finishes; failed backups are still
                // reported.
                if (task.isDoNotShowNotificationOnPc == 1 && err == (int)FileTransfer.DTError.DTERR_SUCCESS)
                    return;

                SerializableMap devices = new SerializableMap();
                devices.LoadMap(task.bsConnDeviceInfo);

                string devName;
                devices.GetValue("name", out devName);
                Toaster.DisplayBackupTaskFinishedToast(GetBackupTaskId(info), err, devName);
            }, false);
        }

        public void OnSendingBackupProgress(TBackupTaskBaseInfo info, TTaskProgressInfo progress)
        {
        }

        public void OnReceivingBackupProgress(TBackupTaskBaseInfo info, TTaskProgressInfo progress)
        {
            // Only received backup progress is shown; sending progress is ignored.
            Toaster.OnTaskProgressToast(GetBackupTaskId(info), progress);
        }

        private int GetBackupTaskId(TBackupTaskBaseInfo info)
        {
            // Combines the backup id with the source and destination device ids and hashes the
            // result, so one backup between one pair of devices maps to one toast id.
            return (info.bsId + info.bsSourceDevId + info.bsDestDevId).GetHashCode();
        }

        /// <summary>
        /// An entry lives from preparation or start until the finished event removes it.
        /// </summary>
        ConcurrentDictionary<string, TransferTask> m_ReceivingTasksDict;
        ConcurrentDictionary<string, TransferTask> m_SendingTasksDict;
    }
}
