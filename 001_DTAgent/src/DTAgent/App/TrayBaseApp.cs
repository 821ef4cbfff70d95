using System;
using System.Runtime.InteropServices;
using System.Windows;
using DotNetCommon.App;
using DotNetCommon.License;
using DTAgent.Views;
using ElriNex;
using ToastNotificationControl;
using ToastNotificationControl.ViewModels;
using ToastNotificationControl.Views;

namespace DTAgent.App
{
    /// <summary>
    /// The tray agent's application base. At start it reads the command line, lets the bus-service
    /// base connect, registers the file-transfer handler whose toasts open as windows, and shows
    /// the hidden TrayMainWindow with the tray icon. The state the windows share lives here.
    /// </summary>
    public abstract class TrayBaseApp : BaseDSServiceApp, IToastActionHandler
    {
        /// <summary>
        /// The agent's windows are no BaseMainWindows, so the agent keeps its own.
        /// </summary>
        public new static Window m_MainWnd;
        public static DTLicense m_License;

        public static CommandLineParam commandLineParam;
        public static string commandLineAddParam;

        /// <summary>
        /// Set by the exit message and by the agent's own ends: the agent closes without asking.
        /// </summary>
        public static bool bSilentClose;

        /// <summary>
        /// Set while a modal box or dialog of the agent is up: tray clicks open no menu then.
        /// </summary>
        public static bool bTrayIsLocked;

        /// <summary>
        /// Set until the start licence check has passed, during a re-check, and for good once the
        /// licence is refused: tray clicks open no menu then. The dialogs leave it alone.
        /// </summary>
        public static bool bLicenseCheckPending = true;

        /// <summary>
        /// Posted to the agent's window once a changed licence has been read again, so the offers
        /// are checked for the new licence.
        /// </summary>
        public static readonly uint LicenseChangedNotification = RegisterWindowMessage("{3B8C2F4E-7A51-4C7D-9E0B-61D2A8F35C94}");

        public static FileTransferHandler fileTransferHandler;

        /// <summary>
        /// The agent ends by itself (refused licence, failed command-line mount): the end is already
        /// under way, so the close guard asks nothing.
        /// </summary>
        public static void ShutdownSilently()
        {
            bSilentClose = true;
            Current.Shutdown();
        }

        public static bool IsFileTransferring()
        {
            return fileTransferHandler != null && fileTransferHandler.IsTransferring;
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            commandLineParam = CommandLine.Parse(e.Args, out commandLineAddParam);
            base.OnStartup(e);
        }

        protected override void StartServices()
        {
            base.StartServices();

            fileTransferHandler = new FileTransferHandler(this);
            fileTransferHandler.Toaster.ToastShown += task =>
                new ContainerWindow(new ContainerWindowLogsVM { DeviceName = task.DeviceName, Task = task }).Show();
            RegisterFileTransferHandler();
            onServiceStoppedEvent += RegisterFileTransferHandler;
        }

        /// <summary>
        /// Registers the handler with the service, again after the service was connected anew.
        /// Every task's progress and file events reach it: it is registered with task id -1, which
        /// stands for all tasks.
        /// </summary>
        private static void RegisterFileTransferHandler()
        {
            networkDeviceManager.SetAuthHandler(fileTransferHandler);
            networkDeviceManager.AddSmbBrowseEventsHandler(fileTransferHandler);
            networkDeviceManager.AddBackupManagingEventsHandler(fileTransferHandler);
            networkDeviceManager.AddBackupExecutionEventsHandler(fileTransferHandler);
            networkDeviceManager.AddTaskProgressEventHandler(fileTransferHandler, -1);
            networkDeviceManager.AddFileProgressEventHandler(fileTransferHandler, -1);
        }

        protected override void ShowMainWindow()
        {
            MainWindow = new TrayMainWindow();
            MainWindow.Show();
        }

        #region IToastActionHandler

        public void AddAuthDevice(string devId, int authType, bool isAuthorize, bool isSaveState)
        {
            CallService(() => networkDeviceManager.AddAuthDevice(devId, authType, isAuthorize, isSaveState));
        }

        public void CancelTask(TTaskIdent id)
        {
            CallService(() => networkDeviceManager.CancelTask(id));
        }

        public void ResendTask(int taskId)
        {
            CallService(() => networkDeviceManager.ResendTask(taskId));
        }

        public void CancelResend(int taskId)
        {
            CallService(() => networkDeviceManager.CancelResend(taskId));
        }

        public void StopBrowsingMe(string devId)
        {
            CallService(() => networkDeviceManager.StopBrowsingMe(devId));
        }

        public void CancelBackupTask(TBackupTaskBaseInfo info)
        {
            CallService(() => networkDeviceManager.CancelBackupTask(info));
        }

        private static void CallService(Action call)
        {
            try
            {
                call();
            }
            catch (COMException)
            {
                OnServiceStopped();
            }
        }

        #endregion
    }
}
