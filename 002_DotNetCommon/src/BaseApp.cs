using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows;
using DotNetCommon.Interfaces;
using DotNetCommon.Utils;
using EngineLib;
using JalraLia.NET.Common.Localization;

namespace DotNetCommon
{
    public delegate void DeviceChangedEventHandler(string deviceId, bool isVirtual, IntPtr context);

    /// <summary>
    /// WPF application base of every program. Main sets the factories, BaseMain builds the app
    /// through MainAppFactory and runs it; at start-up the app loads the language strings, creates
    /// the engine named by the "DaemonEngine" setting, starts its services and shows the main
    /// window.
    /// </summary>
    public abstract class BaseApp : Application
    {
        #region Windows API

        public enum RpcAuthnLevel
        {
            RPC_C_AUTHN_LEVEL_DEFAULT = 0,
            RPC_C_AUTHN_LEVEL_NONE = 1,
            RPC_C_AUTHN_LEVEL_CONNECT = 2,
            RPC_C_AUTHN_LEVEL_CALL = 3,
            RPC_C_AUTHN_LEVEL_PKT = 4,
            RPC_C_AUTHN_LEVEL_PKT_INTEGRITY = 5,
            RPC_C_AUTHN_LEVEL_PKT_PRIVACY = 6
        }

        public enum RpcImpLevel
        {
            RPC_C_IMP_LEVEL_DEFAULT = 0,
            RPC_C_IMP_LEVEL_ANONYMOUS = 1,
            RPC_C_IMP_LEVEL_IDENTIFY = 2,
            RPC_C_IMP_LEVEL_IMPERSONATE = 3,
            RPC_C_IMP_LEVEL_DELEGATE = 4
        }

        public enum EoAuthnCap
        {
            EOAC_NONE = 0x00
        }

        [DllImport("ole32.dll")]
        public static extern int CoInitializeSecurity(IntPtr pVoid, int cAuthSvc, IntPtr asAuthSvc, IntPtr pReserved1,
            RpcAuthnLevel level, RpcImpLevel impers, IntPtr pAuthList, EoAuthnCap dwCapabilities, IntPtr pReserved3);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern uint RegisterWindowMessage(string lpString);

        [DllImport("user32.dll")]
        public static extern bool PostMessage(IntPtr hWnd, uint msg, int wParam, int lParam);

        #endregion

        public static IMainAppFactory MainAppFactory;
        public static IMainWindowFactory MainWindowFactory;
        public static IWizardViewFactory WizardViewFactory;

        public static BaseMainWindow m_MainWnd;
        public static IEngine daemonEngine;
        public static LocalizationManager langManager;
        public static readonly Settings settings = new Settings();
        public static UserPreferencesManager UserPreferencesManager = new UserPreferencesManager();

        /// <summary>
        /// Set by the wizard navigation before a page is shown, so a page knows which way it was
        /// entered.
        /// </summary>
        public static bool NextPressed;
        public static bool PreviousPressed;
        public static int CurrentDevice;
        public static bool IsClassicTheme;
        public static bool bFileDialogOpened;
        public static event DeviceChangedEventHandler deviceChangedEvent;

        public abstract void Init();

        /// <summary>
        /// A device or disc came or went (the main window's WM_DEVICECHANGE): the pages look at
        /// their devices again. Windows names no engine device, so none is given.
        /// </summary>
        public static void FireDeviceChanged()
        {
            deviceChangedEvent?.Invoke(null, false, IntPtr.Zero);
            EventAggregator.FireDiskAddedRemoved();
        }

        public static void BaseMain(string[] args)
        {
            var app = MainAppFactory.CreateMainApp();
            app.Init();
            app.Run();
        }

        public static void TraceWrite(string message)
        {
            Trace.WriteLine(message);
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            langManager = LocalizationManager.Instance;
            TranslationManager.InitLocalization(langManager);
            daemonEngine = (IEngine)EngineHelper.CreateFromSetting("DaemonEngine");
            StartServices();
            ShowMainWindow();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            EventAggregator.FireApplicationClosing();
            base.OnExit(e);
        }

        /// <summary>
        /// Starts what the program needs besides the engine, before the main window is shown.
        /// </summary>
        protected virtual void StartServices()
        {
        }

        protected virtual void ShowMainWindow()
        {
            CreateRecreateMainWindow(false);
        }

        /// <summary>
        /// Shows a new main window from MainWindowFactory; when recreating, the old one is closed
        /// once the new one is up.
        /// </summary>
        public static void CreateRecreateMainWindow(bool recreate)
        {
            var oldWindow = m_MainWnd;
            // The new window shows the same page views, and a view has one parent: the old window
            // lets go of them first (its bindings cleared, its layout updated).
            if (recreate && oldWindow != null)
            {
                oldWindow.DataContext = null;
                oldWindow.UpdateLayout();
            }
            m_MainWnd = MainWindowFactory.CreateMainWindow();
            Current.MainWindow = m_MainWnd;
            m_MainWnd.Show();
            if (recreate && oldWindow != null)
                oldWindow.Close();
        }
    }
}
