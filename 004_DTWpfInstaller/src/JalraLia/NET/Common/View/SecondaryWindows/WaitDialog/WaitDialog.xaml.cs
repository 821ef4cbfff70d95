using System.Windows;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils;

namespace JalraLia.NET.Common.View.SecondaryWindows.WaitDialog
{
    /// <summary>
    /// A non-modal "please wait" window, one at a time. It stays open until TryCloseWaitDialog, so
    /// the caller's work goes on while it is shown. The static methods may be called from any
    /// thread.
    /// </summary>
    public partial class WaitDialog : Window
    {
        private static WaitDialog _waitDialog;

        private readonly RoutedEventHandler _buttonCancelClickDelegate;

        /// <summary>
        /// Set by the Cancel button; the running work checks it and stops. Cleared whenever a new
        /// wait dialog is shown.
        /// </summary>
        public static bool CancelationPending { get; set; }

        private WaitDialog(string mainText, string cancelText, string cancelDetail, bool isCancelVisible, bool isIndeterminate,
            RoutedEventHandler buttonCancelClickDelegate)
        {
            InitializeComponent();

            var owner = Application.Current.MainWindow;
            if (owner != null && owner != this && owner.IsVisible)
                Owner = owner;
            else
                WindowStartupLocation = WindowStartupLocation.CenterScreen;

            MainText.Text = mainText;
            MainText.Visibility = string.IsNullOrEmpty(mainText) ? Visibility.Collapsed : Visibility.Visible;
            CancelText.Text = cancelText;
            CancelText.Visibility = string.IsNullOrEmpty(cancelText) ? Visibility.Collapsed : Visibility.Visible;
            Progress.IsIndeterminate = isIndeterminate;

            _buttonCancelClickDelegate = buttonCancelClickDelegate;
            CancelButton.Content = cancelDetail ?? DTLocalization.GetString(5005);
            CancelButton.Visibility = isCancelVisible || buttonCancelClickDelegate != null ? Visibility.Visible : Visibility.Collapsed;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            CancelationPending = true;
            _buttonCancelClickDelegate?.Invoke(sender, e);
        }

        /// <summary>
        /// Replaces any wait dialog already shown. The Cancel button shows when isCancelVisible or
        /// a click delegate is given; cancelDetail is its caption.
        /// </summary>
        public static void ShowDialogStatic(string mainText = null, string cancelText = null, string cancelDetail = null,
            bool isCancelVisible = false, bool isIndeterminate = true, RoutedEventHandler buttonCancelClickDelegate = null)
        {
            ThreadHelper.ExecuteInMainDispatcher(() =>
            {
                _waitDialog?.Close();
                CancelationPending = false;
                _waitDialog = new WaitDialog(mainText, cancelText, cancelDetail, isCancelVisible, isIndeterminate, buttonCancelClickDelegate);
                _waitDialog.Show();
            });
        }

        /// <summary>
        /// Closes the wait dialog; does nothing when none is shown.
        /// </summary>
        public static void TryCloseWaitDialog()
        {
            ThreadHelper.ExecuteInMainDispatcher(() =>
            {
                _waitDialog?.Close();
                _waitDialog = null;
            });
        }

        /// <summary>
        /// Brings the open wait dialog back in front after another dialog has closed.
        /// </summary>
        public static void ShowPreviousWaitDialog()
        {
            ThreadHelper.ExecuteInMainDispatcher(() =>
            {
                _waitDialog?.Show();
                _waitDialog?.Activate();
            });
        }
    }
}
