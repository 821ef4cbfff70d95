/*
 * Each public method is a callback from the file-transfer service. It posts its work through Run,
 * finds or creates a toast in one of three maps through Show, and then sets the toast's text,
 * state and buttons. Each button's command calls IToastActionHandler, and some buttons also remove
 * their toast, which marks it closed. Pairing and browse toasts have separate maps keyed by device
 * id, so one device can show both at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using DotNetCommon.Utils.FileTransfer;
using ElriNex;
using FileTransfer;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils.Clases;
using ToastNotificationControl.ViewModels;

namespace ToastNotificationControl
{
    /// <summary>
    /// Keeps the toasts of the file-transfer service's events: transfer tasks and backups by their
    /// id, pairing requests and browsing by device id. Each call runs on the dispatcher of the
    /// thread that created the toaster, in the order the calls came. A new toast is announced
    /// through ToastShown, where its window is opened; a removed one is marked closed.
    /// </summary>
    public class CDSToaster
    {
        private readonly IToastActionHandler _handler;
        private readonly Dispatcher _dispatcher;
        /// <summary>
        /// Transfer tasks and backups share this map. A backup id equal to a transfer task id
        /// therefore lands on the same toast.
        /// </summary>
        private readonly Dictionary<int, TaskVM> _taskToasts = new Dictionary<int, TaskVM>();
        /// <summary>
        /// Holds one pairing toast per device id, so a second request from the same device updates
        /// the toast already shown.
        /// </summary>
        private readonly Dictionary<string, TaskVM> _authToasts = new Dictionary<string, TaskVM>();
        /// <summary>
        /// Holds one browse toast per device id.
        /// </summary>
        private readonly Dictionary<string, TaskVM> _browseToasts = new Dictionary<string, TaskVM>();

        /// <summary>
        /// Raised once for each new toast, on the dispatcher thread, before the caller sets its
        /// text, state and buttons. Subscribers see the toast with its defaults, and later values
        /// arrive as property changes.
        /// </summary>
        public event Action<TaskVM> ToastShown;

        public CDSToaster(IToastActionHandler handler)
        {
            _handler = handler;
            // Captures the dispatcher of the constructing thread. Every later call is run on that
            // thread, and so is ToastShown.
            _dispatcher = Dispatcher.CurrentDispatcher;
        }

        public void DisplayAuthToast(string devId, string devName, string ip, eAuthType authType)
        {
            Run(() =>
            {
                // The title joins the device name and address as "name (ip)".
                var toast = Show(_authToasts, devId, devName + " (" + ip + ")");
                // Browse requests get one text, and every other auth type gets another.
                toast.Text = DTLocalization.GetString(authType == eAuthType.eatBrowse ? 6488 : 6242);
                // The four buttons cover each combination of the two flags passed to Authorize:
                // the first grants or denies, the second saves the choice or not.
                toast.Actions = new List<TaskVM.ToastAction>
                {
                    Button(6244, () => Authorize(devId, authType, true, false)),
                    Button(6307, () => Authorize(devId, authType, true, true)),
                    Button(6245, () => Authorize(devId, authType, false, false)),
                    Button(6249, () => Authorize(devId, authType, false, true))
                };
            });
        }

        /// <summary>
        /// The request was withdrawn or timed out: its toast goes.
        /// </summary>
        public void CancelAuth(string devId, string devName, int err, eAuthType authType)
        {
            // Only the device id is used; the name, the error code and the type are ignored.
            Run(() => Remove(_authToasts, devId));
        }

        public void OnTaskPreparationToast(TTaskIdent id, string devName)
        {
            Run(() =>
            {
                // Preparation and start both go through Show, so a start event for a task that is
                // already preparing reuses that toast and only moves it to Progress.
                var toast = Show(_taskToasts, id.taskId, devName);
                toast.Text = DTLocalization.GetString(6238);
                toast.State = TaskVM.TaskState.Preparing;
                toast.Actions = new List<TaskVM.ToastAction> { Button(5005, () => _handler.CancelTask(id)) };
            });
        }

        public void OnTaskStartedToast(TTaskIdent id, string devName, int fileCnt, bool isSending)
        {
            Run(() =>
            {
                var toast = Show(_taskToasts, id.taskId, devName);
                toast.Text = DTLocalization.GetString(6239);
                toast.FileCount = fileCnt;
                toast.State = TaskVM.TaskState.Progress;
                toast.Actions = new List<TaskVM.ToastAction> { Button(5005, () => _handler.CancelTask(id)) };
            });
        }

        public void OnTaskProgressToast(int taskId, TTaskProgressInfo progress)
        {
            Run(() =>
            {
                TaskVM toast;
                // Progress for a task that has no toast, such as one already removed, is dropped
                // and no toast is created.
                if (!_taskToasts.TryGetValue(taskId, out toast))
                    return;

                toast.Percentage = progress.percentage;
                toast.CurrentFile = progress.bsCurrFilePath;
            });
        }

        public void RemoveToast(int taskId)
        {
            // Removal marks the toast closed, which takes its window down.
            Run(() => Remove(_taskToasts, taskId));
        }

        /// <summary>
        /// With repeat the service can send the task again: the toast offers to, or to drop it.
        /// </summary>
        public void DisplaySendingTaskFinishedToast(TTaskIdent id, int err, bool repeat, List<TaskVM.LogEntry> logs, string devName, int fileCount)
        {
            Run(() =>
            {
                // Passing true selects sender-side error text.
                var toast = ShowFinished(id.taskId, err, logs, devName, fileCount, 6228, true);
                toast.Repeat = repeat;
                // With repeat, the single close button that ShowFinished set is replaced by resend
                // and cancel. Each of these answers the service and then removes the toast.
                if (repeat)
                {
                    toast.Actions = new List<TaskVM.ToastAction>
                    {
                        Button(6547, () => { _handler.ResendTask(id.taskId); Remove(_taskToasts, id.taskId); }),
                        Button(5005, () => { _handler.CancelResend(id.taskId); Remove(_taskToasts, id.taskId); })
                    };
                }
            });
        }

        public void DisplayReceivingTaskFinishedToast(TTaskIdent id, int err, List<TaskVM.LogEntry> logs, string devName, int fileCount)
        {
            // Received tasks use their own success text and receiver-side error text, and they
            // never offer a resend.
            Run(() => ShowFinished(id.taskId, err, logs, devName, fileCount, 6265, false));
        }

        public void DisplayBeingBrowsedToast(string devId, string devName)
        {
            Run(() =>
            {
                var toast = Show(_browseToasts, devId, devName);
                toast.Text = DTLocalization.GetString(6504);
                // The button only asks the service to stop. The toast stays until
                // RemoveBrowseToast is called.
                toast.Actions = new List<TaskVM.ToastAction> { Button(6580, () => _handler.StopBrowsingMe(devId)) };
            });
        }

        public void RemoveBrowseToast(string devId)
        {
            Run(() => Remove(_browseToasts, devId));
        }

        public void DisplayBackupToast(TBackupTaskBaseInfo info, int id, string devName, string taskName)
        {
            Run(() =>
            {
                var toast = Show(_taskToasts, id, devName);
                // The text is the task name, a colon, and then the localized running text.
                toast.Text = taskName + ": " + DTLocalization.GetString(6126);
                toast.State = TaskVM.TaskState.Progress;
                toast.Actions = new List<TaskVM.ToastAction> { Button(5005, () => _handler.CancelBackupTask(info)) };
            });
        }

        public void DisplayBackupTaskFinishedToast(int id, int err, string devName)
        {
            Run(() =>
            {
                var toast = Show(_taskToasts, id, devName);
                // On failure, the failure text is followed by a space and the service's error text
                // for this device.
                toast.Text = err == (int)DTError.DTERR_SUCCESS
                    ? DTLocalization.GetString(6127)
                    : DTLocalization.GetString(6128) + " " + FileTransferHelper.GetErrorText((DTError)err, devName);
                toast.State = TaskVM.TaskState.Finished;
                toast.Actions = CloseActions(_taskToasts, id);
            });
        }

        /// <summary>
        /// Shared finish path for sent and received tasks. It reuses or creates the toast under
        /// taskId, fills in the result, and replaces its buttons with a single close.
        /// </summary>
        private TaskVM ShowFinished(int taskId, int err, List<TaskVM.LogEntry> logs, string devName, int fileCount, int successTextId, bool isSending)
        {
            var toast = Show(_taskToasts, taskId, devName);
            toast.Text = err == (int)DTError.DTERR_SUCCESS
                ? DTLocalization.GetString(successTextId)
                : FileTransferHelper.GetErrorText((DTError)err, devName, isSending);
            toast.FileCount = fileCount;
            toast.Logs = logs;
            toast.State = TaskVM.TaskState.Finished;
            toast.Actions = CloseActions(_taskToasts, taskId);
            return toast;
        }

        private void Authorize(string devId, eAuthType authType, bool isAuthorize, bool isSaveState)
        {
            // The service is answered first, then the toast is dropped. authType is passed as its
            // int value.
            _handler.AddAuthDevice(devId, (int)authType, isAuthorize, isSaveState);
            Remove(_authToasts, devId);
        }

        private List<TaskVM.ToastAction> CloseActions<TKey>(Dictionary<TKey, TaskVM> toasts, TKey key)
        {
            return new List<TaskVM.ToastAction> { Button(5003, () => Remove(toasts, key)) };
        }

        /// <summary>
        /// Captions are localized when the button is made, not when it is shown.
        /// </summary>
        private static TaskVM.ToastAction Button(int captionId, Action execute)
        {
            return new TaskVM.ToastAction(DTLocalization.GetString(captionId), new RelayCommand(execute));
        }

        /// <summary>
        /// The toast under key, made and announced when there is none yet.
        /// </summary>
        private TaskVM Show<TKey>(Dictionary<TKey, TaskVM> toasts, TKey key, string deviceName)
        {
            TaskVM toast;
            // An existing toast is returned unchanged and keeps its first device name, even if
            // deviceName differs.
            if (!toasts.TryGetValue(key, out toast))
            {
                toast = new TaskVM { DeviceName = deviceName };
                toasts[key] = toast;
                ToastShown?.Invoke(toast);
            }
            return toast;
        }

        private static void Remove<TKey>(Dictionary<TKey, TaskVM> toasts, TKey key)
        {
            TaskVM toast;
            if (toasts.TryGetValue(key, out toast))
            {
                // The entry is taken out of the map before the toast is closed, so a later event
                // with the same key starts a fresh toast.
                toasts.Remove(key);
                toast.IsClosed = true;
            }
        }

        private void Run(Action action)
        {
            // On the owning thread the action runs at once, inside the caller. From any other
            // thread it is queued at Normal priority, so queued calls run in the order they were
            // posted.
            if (_dispatcher.CheckAccess())
                action();
            else
                _dispatcher.BeginInvoke(DispatcherPriority.Normal, action);
        }
    }
}
