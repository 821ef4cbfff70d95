/*
 * Every Show overload funnels into the full Show, which builds the window through ShowWindow on
 * the main dispatcher and reads Result once the modal loop ends;
 * MessageBoxWithDoNotShowFromSettings calls ShowWindow itself to read the check box as well.
 * Result is preset to the default result and only the four button handlers overwrite it before
 * closing, which is how every other way of closing ends with the default.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils;
using JalraLia.NET.Common.View.SecondaryWindows.Base;

namespace JalraLia.NET.Common.View.SecondaryWindows.DTMessageBox
{
    /// <summary>
    /// The program's message box. Show returns the button pressed; closing the box any other way
    /// (Escape, the close box, the timeout) returns the default result.
    /// </summary>
    public partial class DTMessageBox : BaseSecondaryWindow
    {
        public MessageBoxResult Result { get; private set; }

        public bool IsOptionChecked
        {
            get { return OptionCheckBox.IsChecked == true; }
        }

        private DTMessageBox(Window owner, string text, string caption, MessageBoxButton button, MessageBoxImage icon,
            string checkBoxText, bool isChecked, int timeoutSeconds, MessageBoxResult defaultResult,
            string cancelButtonText, string yesButtonText, string noButtonText)
        {
            InitializeComponent();

            // Only a window that has a handle can own another one.
            if (owner != null && new WindowInteropHelper(owner).Handle != IntPtr.Zero)
                Owner = owner;
            else
                WindowStartupLocation = WindowStartupLocation.CenterScreen;

            Title = caption ?? string.Empty;
            MessageText.Text = text;
            IconImage.Source = GetIcon(icon);
            // Icon kinds that GetIcon does not map give no image, and the image is then collapsed
            // so it takes no room.
            if (IconImage.Source == null)
                IconImage.Visibility = Visibility.Collapsed;

            // A null or empty text leaves the check box untouched, so isChecked then has no
            // effect.
            if (!string.IsNullOrEmpty(checkBoxText))
            {
                OptionCheckBox.Content = checkBoxText;
                OptionCheckBox.IsChecked = isChecked;
                OptionCheckBox.Visibility = Visibility.Visible;
            }

            // A null caption argument falls back to a localized string; the OK caption cannot be
            // overridden.
            YesButton.Content = yesButtonText ?? DTLocalization.GetString(5000);
            NoButton.Content = noButtonText ?? DTLocalization.GetString(5001);
            OkButton.Content = DTLocalization.GetString(5004);
            CancelButton.Content = cancelButtonText ?? DTLocalization.GetString(5005);

            // Yes/No and OK exclude each other: YesNo and YesNoCancel show Yes and No, OK and
            // OKCancel show OK, and Cancel appears only for OKCancel and YesNoCancel; YesNoCancel
            // thus shows Yes, No and Cancel.
            bool yesNo = button == MessageBoxButton.YesNo || button == MessageBoxButton.YesNoCancel;
            YesButton.Visibility = yesNo ? Visibility.Visible : Visibility.Collapsed;
            NoButton.Visibility = yesNo ? Visibility.Visible : Visibility.Collapsed;
            OkButton.Visibility = !yesNo ? Visibility.Visible : Visibility.Collapsed;
            CancelButton.Visibility = button == MessageBoxButton.OKCancel || button == MessageBoxButton.YesNoCancel
                ? Visibility.Visible : Visibility.Collapsed;

            // Set before any button or the timer can close the window; Escape from the base class,
            // the close box and the timeout leave this value in place.
            Result = defaultResult;

            // Zero or a negative value means no timeout. The timer starts on Loaded, so the
            // countdown begins once the box is shown, and Closed stops it so it does not tick
            // after the user has answered.
            if (timeoutSeconds > 0)
            {
                var timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(timeoutSeconds) };
                timer.Tick += (sender, args) =>
                {
                    // Stopped first so the timeout fires only once.
                    timer.Stop();
                    Close();
                };
                Loaded += (sender, args) => timer.Start();
                Closed += (sender, args) => timer.Stop();
            }
        }

        private static BitmapSource GetIcon(MessageBoxImage image)
        {
            Icon icon;
            switch (image)
            {
                case MessageBoxImage.Hand:
                    icon = SystemIcons.Error;
                    break;
                case MessageBoxImage.Question:
                    icon = SystemIcons.Question;
                    break;
                case MessageBoxImage.Exclamation:
                    icon = SystemIcons.Warning;
                    break;
                case MessageBoxImage.Asterisk:
                    icon = SystemIcons.Information;
                    break;
                default:
                    return null;
            }
            // Converts the system icon's handle into a WPF bitmap covering the whole icon.
            return Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        }

        /// <summary>
        /// Default for the short Show overloads: OK for OK, No for YesNo, and Cancel for OKCancel
        /// and YesNoCancel.
        /// </summary>
        private static MessageBoxResult DefaultResultFor(MessageBoxButton button)
        {
            switch (button)
            {
                case MessageBoxButton.OK:
                    return MessageBoxResult.OK;
                case MessageBoxButton.YesNo:
                    return MessageBoxResult.No;
                default:
                    return MessageBoxResult.Cancel;
            }
        }

        private void YesButton_Click(object sender, RoutedEventArgs e)
        {
            Result = MessageBoxResult.Yes;
            Close();
        }

        private void NoButton_Click(object sender, RoutedEventArgs e)
        {
            Result = MessageBoxResult.No;
            Close();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            Result = MessageBoxResult.OK;
            Close();
        }

        protected override void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Result = MessageBoxResult.Cancel;
            Close();
        }

        /// <summary>
        /// Shows the box modally on the main dispatcher and hands back the closed window, so the
        /// caller can read Result and IsOptionChecked.
        /// </summary>
        internal static DTMessageBox ShowWindow(Window owner, string text, string caption, MessageBoxButton button, MessageBoxImage icon,
            string checkBoxText, bool isChecked, int timeoutSeconds, MessageBoxResult defaultResult,
            string cancelButtonText, string yesButtonText, string noButtonText)
        {
            // Assigned inside the lambda; the dispatcher call is synchronous and ShowDialog blocks
            // until the box closes, so on return window is set and already closed, and a
            // worker-thread caller waits for the user's answer.
            DTMessageBox window = null;
            ThreadHelper.ExecuteInMainDispatcher(() =>
            {
                window = new DTMessageBox(owner, text, caption, button, icon, checkBoxText, isChecked, timeoutSeconds,
                    defaultResult, cancelButtonText, yesButtonText, noButtonText);
                window.ShowDialog();
            });
            return window;
        }

        /// <summary>
        /// checkBoxText shows a check box when not empty; timeoutSeconds above 0 closes the box
        /// after that time with defaultResult. A null button text keeps the usual word.
        /// </summary>
        public static MessageBoxResult Show(Window owner, string text, string caption, MessageBoxButton button, MessageBoxImage icon,
            string checkBoxText, bool isChecked, int timeoutSeconds, MessageBoxResult defaultResult,
            string cancelButtonText, string yesButtonText, string noButtonText)
        {
            return ShowWindow(owner, text, caption, button, icon, checkBoxText, isChecked, timeoutSeconds, defaultResult,
                cancelButtonText, yesButtonText, noButtonText).Result;
        }

        public static MessageBoxResult Show(Window owner, string text, string caption, MessageBoxButton button, MessageBoxImage icon = MessageBoxImage.None)
        {
            // No check box, no timeout and the usual button captions.
            return Show(owner, text, caption, button, icon, null, false, 0, DefaultResultFor(button), null, null, null);
        }

        public static MessageBoxResult Show(Window owner, string text, MessageBoxButton button, MessageBoxImage icon)
        {
            return Show(owner, text, null, button, icon);
        }

        public static MessageBoxResult Show(string text, string caption, MessageBoxButton button, MessageBoxImage icon = MessageBoxImage.None)
        {
            // With no owner the constructor centres the box on the screen.
            return Show(null, text, caption, button, icon);
        }

        public static MessageBoxResult Show(string text, MessageBoxButton button = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None)
        {
            return Show(null, text, null, button, icon);
        }
    }
}
