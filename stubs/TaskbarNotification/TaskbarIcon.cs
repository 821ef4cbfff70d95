// Stands in for Hardcodet.Wpf.TaskbarNotification (Hardcodet.NotifyIcon.Wpf, not on NuGet here): the
// tray icon members DTAgent calls, handed on to H.NotifyIcon.Wpf's TaskbarIcon.
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using H.NotifyIcon.Core;

[assembly: XmlnsDefinition("http://www.hardcodet.net/taskbar", "Hardcodet.Wpf.TaskbarNotification")]

namespace Hardcodet.Wpf.TaskbarNotification
{
    public enum BalloonIcon
    {
        None,
        Info,
        Warning,
        Error
    }

    /// <summary>
    /// Sits in the window's tree and raises its tray events from the H.NotifyIcon icon it holds,
    /// which is created once this element is loaded and removed when the dispatcher shuts down.
    /// </summary>
    public class TaskbarIcon : FrameworkElement
    {
        private readonly H.NotifyIcon.TaskbarIcon icon = new H.NotifyIcon.TaskbarIcon();

        public static readonly RoutedEvent TrayLeftMouseUpEvent = EventManager.RegisterRoutedEvent(
            "TrayLeftMouseUp", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TaskbarIcon));

        public static readonly RoutedEvent PreviewTrayContextMenuOpenEvent = EventManager.RegisterRoutedEvent(
            "PreviewTrayContextMenuOpen", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(TaskbarIcon));

        public static readonly RoutedEvent TrayBalloonTipClickedEvent = EventManager.RegisterRoutedEvent(
            "TrayBalloonTipClicked", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TaskbarIcon));

        public TaskbarIcon()
        {
            icon.TrayLeftMouseUp += (s, e) => RaiseEvent(new RoutedEventArgs(TrayLeftMouseUpEvent, this));
            icon.PreviewTrayContextMenuOpen += (s, e) =>
            {
                var args = new RoutedEventArgs(PreviewTrayContextMenuOpenEvent, this);
                RaiseEvent(args);
                e.Handled = args.Handled;
            };
            icon.TrayBalloonTipClicked += (s, e) => RaiseEvent(new RoutedEventArgs(TrayBalloonTipClickedEvent, this));
            Loaded += (s, e) => icon.ForceCreate(false);
            Dispatcher.ShutdownStarted += (s, e) => icon.Dispose();
        }

        public ImageSource IconSource
        {
            get { return icon.IconSource; }
            set { icon.IconSource = value; }
        }

        public event RoutedEventHandler TrayLeftMouseUp
        {
            add { AddHandler(TrayLeftMouseUpEvent, value); }
            remove { RemoveHandler(TrayLeftMouseUpEvent, value); }
        }

        public event RoutedEventHandler PreviewTrayContextMenuOpen
        {
            add { AddHandler(PreviewTrayContextMenuOpenEvent, value); }
            remove { RemoveHandler(PreviewTrayContextMenuOpenEvent, value); }
        }

        public event RoutedEventHandler TrayBalloonTipClicked
        {
            add { AddHandler(TrayBalloonTipClickedEvent, value); }
            remove { RemoveHandler(TrayBalloonTipClickedEvent, value); }
        }

        public void ShowBalloonTip(string title, string message, BalloonIcon symbol)
        {
            icon.ShowNotification(title, message, (NotificationIcon)symbol);
        }
    }
}
