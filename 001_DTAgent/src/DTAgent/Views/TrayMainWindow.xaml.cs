/*
 * Main window for tray mode: it is hidden and minimized as soon as it loads and is reached only
 * through its tray icon. Once loaded, it hooks the base WndProc. The view model's balloon events
 * show a tip and add or remove the click handler that matches the balloon type. Left and right
 * clicks on the icon open themed popup menus from resources, unless the tray is locked or the
 * licence check is pending.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using DTAgent.App;
using DTAgent.ViewModels;
using ObneVik.ViewModel;
using Hardcodet.Wpf.TaskbarNotification;

namespace DTAgent.Views
{
    public partial class TrayMainWindow : DTAgentBaseMainWindow
    {
        #region Interops

        [DllImport("User32.dll")]
        public static extern bool SetForegroundWindow(HandleRef hWnd);

        #endregion

        public TrayMainWindow()
        {
            Loaded += OnLoaded;
            InitializeComponent();
            // Subscribed after InitializeComponent, which creates the notifyIcon these handlers
            // use; Model already exists from the base constructor.
            Model.OnShowBalloon += ShowBalloon;
            Model.OnUnsubscribeBalloon += UnsubscribeBalloon;

        }

        private void ShowBalloon(object sender, OnShowBalloonEventArgs args)
        {
            notifyIcon.ShowBalloonTip(args.Title, args.Text, args.Icon);

            // Each balloon adds a click handler, which stays until UnsubscribeBalloon is raised
            // with the same type; another balloon of that type before then adds a second one, and
            // other types add none.
            switch (args.Type)
            {
                case OnShowBalloonEventArgs.BalloonType.Log:
                    notifyIcon.TrayBalloonTipClicked += Model.OnLogBalloonClicked;
                    break;
                case OnShowBalloonEventArgs.BalloonType.Offer:
                    notifyIcon.TrayBalloonTipClicked += Model.OnOfferExistsBalloonClicked;
                    break;
            }
        }

        private void UnsubscribeBalloon(object sender, OnShowBalloonEventArgs args)
        {
            switch (args.Type)
            {
                case OnShowBalloonEventArgs.BalloonType.Log:
                    notifyIcon.TrayBalloonTipClicked -= Model.OnLogBalloonClicked;
                    break;
                case OnShowBalloonEventArgs.BalloonType.Offer:
                    notifyIcon.TrayBalloonTipClicked -= Model.OnOfferExistsBalloonClicked;
                    break;
            }
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Hidden and minimized, the window keeps its handle for messages while only the tray
            // icon shows.
            WindowState = WindowState.Minimized;
            Visibility = Visibility.Hidden;
            HwndSource source = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
            source.AddHook(WndProc);
        }

        private void NotifyIcon_OnTrayLeftMouseUp(object sender, RoutedEventArgs e)
        {
            // While the tray is locked (a box or dialog of the agent is up, or the licence has not
            // passed its check yet, is checked again or was refused), left clicks open no menu.
            if (TrayBaseApp.bTrayIsLocked || TrayBaseApp.bLicenseCheckPending)
                return;

            // The current theme is applied before the popup opens, so the menu uses it.
            ThemeManager.Instance.SetCurrentTheme();
            var notifyIcon = sender as TaskbarIcon;
            var popup = FindResource("LeftMousePopup") as System.Windows.Controls.ContextMenu;
            popup.PlacementTarget = notifyIcon;
            popup.IsOpen = true;

            SetForegroundWindow(new HandleRef(this, new WindowInteropHelper(this).Handle));
        }

        private void NotifyIcon_OnPreviewTrayContextMenuOpen(object sender, RoutedEventArgs e)
        {
            // As for the left click, no menu opens while the tray is locked; marking the event
            // handled also stops the icon's own context menu.
            if (TrayBaseApp.bTrayIsLocked || TrayBaseApp.bLicenseCheckPending)
            {
                e.Handled = true;
                return;
            }

            ThemeManager.Instance.SetCurrentTheme();
            var notifyIcon = sender as TaskbarIcon;
            var popup = FindResource("RightMousePopup") as System.Windows.Controls.ContextMenu;
            popup.PlacementTarget = notifyIcon;
            popup.IsOpen = true;
            SetForegroundWindow(new HandleRef(this, new WindowInteropHelper(this).Handle));

            // The list is filled after the menu has already been opened.
            Model.FillICList();
        }
    }
}
