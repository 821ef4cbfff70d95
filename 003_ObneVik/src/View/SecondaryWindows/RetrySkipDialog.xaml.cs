/*
 * Modal prompt asking whether to retry a failed item or ignore further failures. Show builds the
 * window on the main dispatcher, blocks in ShowDialog, and hands back the Result field that the
 * button and key handlers set before closing. Result stays NotDefined if the window is closed any
 * other way.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.View.SecondaryWindows.Base;
using JalraLia.NET.Common.Utils;

namespace ObneVik.View.SecondaryWindows
{
    public partial class RetrySkipDialog : BaseSecondaryWindow
    {
		#region Properties

        /// <summary>
        /// Result starts as NotDefined. Retry and IgnoreAll come from their buttons, and None comes
        /// from Cancel or Escape.
        /// </summary>
        public RetrySkipResult Result;
        private string _itemDescription;
        public string ItemDescription
        {
            get { return _itemDescription; }
            set
            {
                if (_itemDescription != value)
                {
                    _itemDescription = value;
                    OnPropertyChanged("ItemDescription");
                }
            }
        }


        private string _text;
        public string Text
        {
            get { return _text; }
            set
            {
                if (_text != value)
                {
                    _text = value;
                    OnPropertyChanged("Text");
                }
            }
        }

        #endregion // End of Properties

        #region Windows

        private RetrySkipDialog(Window owner, string text, string itemDescription)
        {
            InitializeComponent();

            Result = RetrySkipResult.NotDefined;
            // The window is its own binding source for Text and ItemDescription.
            DataContext = this;

            Owner = owner;
            Title = "DAEMON Tools Ultra";
            Text = text;
            ItemDescription = itemDescription;

            Loaded += (sender, args) =>
                {
                    // Focus goes to Retry once the window has loaded, so Enter acts on Retry by
                    // default.
                    btnRetry.Focus();
                };

            // If the resource is missing or is not an ImageSource, the icon source is null.
            InformationIcon.Source = Application.Current.TryFindResource("IcoWarning") as ImageSource;
        }

        public static RetrySkipResult Show(Window owner, string text, string itemDescription)
        {
            // The callback captures and sets this value. If the callback has not run by the time
            // the helper returns, NotDefined is returned.
            RetrySkipResult result = RetrySkipResult.NotDefined;

            ThreadHelper.ExecuteInMainDispatcher(() =>
            {
                var window = new RetrySkipDialog(owner, text, itemDescription);
                window.ShowDialog();
                result = window.Result;
            }, true);

            return result;
        }

        #endregion // End of Windows

        #region EventHandlers

        protected override void WindowKeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the window only when the base class enables it; otherwise this handler
            // ignores the key.
            if (e.Key == Key.Escape && IsEscCloseEnabled)
            {
                Result = RetrySkipResult.None;
                Close();
            }
        }

        private void RetryButton_Click(object sender, RoutedEventArgs e)
        {
            Result = RetrySkipResult.Retry;
            Close();
        }

        private void IgnoreAllButton_Click(object sender, RoutedEventArgs e)
        {
            Result = RetrySkipResult.IgnoreAll;
            Close();
        }

        /// <summary>
        /// Overrides the base handler so that cancelling records None before closing.
        /// </summary>
        protected override void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Result = RetrySkipResult.None;
            Close();
        }

        #endregion // End of EventHandlers
    }
}
