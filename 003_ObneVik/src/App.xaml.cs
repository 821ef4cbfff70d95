using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Security;
using System.Security.Principal;
using System.Threading;
using System.Windows;
using System.Windows.Interop;
using EngineLib;
using DotNetCommon;
using DotNetCommon.App;
using DotNetCommon.Utils;
using ObneVik.MainWindow;
using ObneVik.ViewFactories;
using ObneVik.ViewModel.ImageCatalog;
using ObneVik.ViewModel.ImageCatalog.Items;

namespace ObneVik
{
    /// <summary>
    /// DTUltra app class
    /// </summary>
    public abstract class DTLiteUltraBaseApp : BaseDSServiceApp
    {
        /// <summary>
        /// Main window instance, ensures that dtultra main window is returned
        /// </summary>
        public new static DTUltraMainWindow m_MainWnd
        {
            // Returns null when the base window is not a DTUltraMainWindow.
            get { return BaseApp.m_MainWnd as DTUltraMainWindow; }
            set { BaseApp.m_MainWnd = value; }
        }

        #region Main

        /// <summary>
        /// Application entry point.
        /// <code>Main</code> is not specified as Main method in app.xaml
        /// <code>Main</code> is designed to make checkings before app startup and call BaseApp.Main 
        /// </summary>
        /// <param name="args">command line arguments</param>
        public static void Main(string[] args)
        {
            // Factories are assigned before BaseMain runs so startup builds the Ultra app, window
            // and wizard views.
            BaseApp.MainAppFactory = new DTLiteUltraAppFactory();
            BaseApp.MainWindowFactory = new DTUltraMainWindowFactory();
            BaseApp.WizardViewFactory = new DTLiteUltraWizardViewFactory();

            // Process-wide COM security can be set only once per process and must precede any COM
            // marshalling, so it runs first in Main. Packet-level authentication with
            // impersonation is requested for COM calls.
            var result = CoInitializeSecurity(System.IntPtr.Zero, -1, System.IntPtr.Zero, System.IntPtr.Zero, RpcAuthnLevel.RPC_C_AUTHN_LEVEL_PKT, RpcImpLevel.RPC_C_IMP_LEVEL_IMPERSONATE, System.IntPtr.Zero, EoAuthnCap.EOAC_NONE, System.IntPtr.Zero);
            // The result is only traced; startup continues even if the call fails.
            TraceWrite("CoInitializeSecurity result: " + result);

            // The UI runs on a separate thread rather than the entry thread, whose apartment state
            // is not set here.
            Thread uiThread = new Thread(() =>
            {
                BaseMain(args);
            });

            // WPF requires an STA thread, and the apartment must be set before Start.
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.Start();
        }

        /// <summary>
        /// Function notifies IC of image becoming mounted / unmounted
        /// </summary>
        /// <param name="imagePath">path to image file</param>
        public static void OnImageMountStateChanged(string imagePath)
        {
            ((ICItem)CatalogListViewModel.Instance.imageCatalogVM.ItemsModel).ChangeImageMountState(imagePath.ToLower());
        }

        #endregion Main
    }

    public partial class App : DTLiteUltraBaseApp
    {
        #region Startup

        /// <summary>
        /// Implements main-function code
        /// </summary>
        public override void Init()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Event is raised before the app started 
        /// </summary>
        /// <param name="e">event data</param>
        protected override void OnStartup(StartupEventArgs e)
        {
            // The theme is applied before base startup so windows created there already pick it
            // up.
            ViewModel.ThemeManager.Instance.SetCurrentTheme();
            base.OnStartup(e);
            // The licence is checked once the main window is up, as the agent does, with this
            // program's own licence pages; a licence that does not let it run shuts it down.
            DotNetCommon.License.LicenseWizardVM.PageFactory = License.ViewModel.LicensePageFactory.CreatePage;
            new DotNetCommon.License.DTLicense(m_MainWnd);
        }

        #endregion
    }
}
