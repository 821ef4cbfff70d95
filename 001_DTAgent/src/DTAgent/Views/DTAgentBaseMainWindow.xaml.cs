/*
 * Base window shared by the agent's main windows. The constructor makes this window the app's main
 * window and binds a new view model. Once content renders, it checks the licence, runs the action
 * requested on the command line and may check for offers. WndProc, hooked by the derived windows
 * once they load, answers registered window messages for exit, licence and preference changes.
 * Closing is always cancelled by the window itself; after the transfer and confirmation checks,
 * the request is handed to the view model's OnClosing.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.View.SecondaryWindows.DTMessageBox;
using DTAgent.App;
using DTAgent.ViewModels;
using DotNetCommon.License;
using ObneVik.View.SecondaryWindows;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using DotNetCommon.Utils;

namespace DTAgent.Views
{
    public class DTAgentBaseMainWindow : Window
    {
        [DllImport("User32.dll")]
        public static extern uint RegisterWindowMessage(string str);
        public MainWindowViewModel Model { get; set; }

        /// <summary>
        /// Any process that registers the same string gets the same message number for the session,
        /// so other processes can post these messages to this window.
        /// </summary>
        protected static uint ExitMessage = RegisterWindowMessage("{FF1CD603-CBC6-48DE-BE52-D3C35254B3DB}");
        protected static uint LicenseChangedMessage = RegisterWindowMessage("{70CE1D07-FF72-4D1A-AAED-F128025ECD57}");
        protected static uint PreferencesChangedMessage = RegisterWindowMessage("{670ea5e2-6f16-4e30-abeb-34649e88a9f6}");

        public DTAgentBaseMainWindow()
        {
            ContentRendered += OnContentRendered;
            Closing += MainWindow_Closing;

            // The exit confirmation later uses this reference as the owner of its box.
            TrayBaseApp.m_MainWnd = this;
            Model = new MainWindowViewModel();
            DataContext = Model;
        }

        /// <summary>
        /// Licence setup and command-line mounts wait until content is rendered, so the window
        /// exists as an owner for any dialog. The tray is locked through the licence check; a
        /// refused licence ends the agent, which runs nothing more and stays locked.
        /// </summary>
        private void OnContentRendered(object sender, EventArgs e)
        {
            TrayBaseApp.m_License = new DTLicense(this, openOffersWindow: true);
            if (!TrayBaseApp.m_License.MayRun)
            {
                TrayBaseApp.ShutdownSilently();
                return;
            }
            // Cleared only after the licence passes, which unlocks the tray menus.
            TrayBaseApp.bLicenseCheckPending = false;

            ExecuteCommandLineParameters(Model);

            // ShowOfferNotification in Config defaults to 1, so offers are checked unless the
            // setting is 0.
            if (Convert.ToBoolean(TrayBaseApp.settings.GetInt("ShowOfferNotification", "Config", 1)))
                Model.CheckOffer();
        }

        public static void ExecuteCommandLineParameters(MainWindowViewModel model)
        {
            // If a mount requested on the command line fails, the whole agent shuts down, without
            // asking, instead of staying in the tray.
            if (TrayBaseApp.commandLineParam == CommandLineParam.dcShellMount)
            {
                if (!model.Mount(TrayBaseApp.commandLineAddParam))
                    TrayBaseApp.ShutdownSilently();
            }
            else if (TrayBaseApp.commandLineParam == CommandLineParam.dcShellMountCrypted)
            {
                if (!model.MountAsCrypted(TrayBaseApp.commandLineAddParam))
                    TrayBaseApp.ShutdownSilently();
            }
            else if (TrayBaseApp.commandLineParam == CommandLineParam.dcAutorun)
            {
                // Autorun does not shut the agent down on failure, and any other parameter does
                // nothing.
                model.Automount();
            }
        }

        protected IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Without a root visual the exit message is left unhandled.
            var rootVisual = HwndSource.FromHwnd(hwnd).RootVisual;

            if (msg == ExitMessage)
            {
                if (rootVisual != null)
                {
                    // Marking the close as silent makes the Closing handler skip the exit
                    // confirmation.
                    TrayBaseApp.bSilentClose = true;
                    (DataContext as MainWindowViewModel)?.Close();
                    handled = true;
                }
                else
                    handled = false;

            }

            if (msg == LicenseChangedMessage)
            {
                (DataContext as MainWindowViewModel)?.UpdateLicense(wParam, lParam);
                handled = true;
            }
            
            // The app's licence notification only re-checks offers, under the same setting as at
            // startup.
            if (msg == TrayBaseApp.LicenseChangedNotification)
            {
                MainWindowViewModel model = DataContext as MainWindowViewModel;
                if (Convert.ToBoolean(TrayBaseApp.settings.GetInt("ShowOfferNotification", "Config", 1)))
                    model?.CheckOffer();
                handled = true;
            }

            if (msg == PreferencesChangedMessage)
            {
                // Preferences are reloaded, but the message is not marked handled.
                TrayBaseApp.UserPreferencesManager.Reload();
            }

            // Zero is returned for every message; only handled tells WPF whether default
            // processing is skipped.
            return IntPtr.Zero;
        }

        public void MainWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Every path through this handler leaves Cancel true, so this event never closes the
            // window itself.
            e.Cancel = true;

            #region Refuse to close during a file transfer

            // Example: an exit requested during a transfer shows a notice and keeps the agent
            // running, with no confirmation asked.
            if (TrayBaseApp.IsFileTransferring())
            {
                // The tray stays locked while the box is up, so no tray menu opens over it.
                TrayBaseApp.bTrayIsLocked = true;
                DTMessageBox.Show(DTLocalization.GetString(4388), "DAEMON Tools Ultra", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                TrayBaseApp.bTrayIsLocked = false;
                e.Cancel = true;
                return;
            }

            #endregion

            // A silent close (the exit message, the agent's own ends) skips the confirmation.
            // Answering No clears the silent flag and keeps the agent running. The "do not show
            // again" tick is kept in the ConfirmExitTray setting and read again at once.
            if (!TrayBaseApp.bSilentClose && TrayBaseApp.UserPreferencesManager.ConfirmExitTray)
            {
                TrayBaseApp.bTrayIsLocked = true;
                var result = MessageBoxWithDoNotShowFromSettings.Show(TrayBaseApp.m_MainWnd,
                    string.Format(DTLocalization.GetString(6408), "DAEMON Tools Ultra"),
                    null,
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Question, "ConfirmExitTray", TrayBaseApp.UserPreferencesManager.ConfirmExitTray);
                TrayBaseApp.UserPreferencesManager.Reload();

                if (result == MessageBoxResult.No)
                {
                    TrayBaseApp.bSilentClose = false;
                    TrayBaseApp.bTrayIsLocked = false;
                    e.Cancel = true;
                    return;
                }
                TrayBaseApp.bTrayIsLocked = false;
            }
            (DataContext as MainWindowViewModel)?.OnClosing();
        }
    }
}
