/*
 * Copies the password both ways by hand between the PasswordBox and the MailPage view model's
 * Password, because WPF's PasswordBox.Password can't be data-bound.
 */
using ObneVik.Preferences.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace ObneVik.Preferences.View
{
    /// <summary>
    /// Interaction logic for MailPageView.xaml
    /// </summary>
    public partial class MailPageView : UserControl
    {
        public MailPageView()
        {
            InitializeComponent();
            // Loads the model's password into the box when a model is attached; this raises
            // PasswordChanged, which writes the same value back.
            DataContextChanged += (s, o) =>
            {
                if (DataContext != null && tbPassword != null) tbPassword.Password = ((MailPage)DataContext).Password;
            };
        }

        /// <summary>
        /// Pushes each edit to the model; the cast throws if DataContext isn't a MailPage.
        /// </summary>
        private void tbPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (DataContext != null)
                ((MailPage)DataContext).Password = tbPassword.Password;
        }
    }
}
