using System.Windows;
using System.Windows.Controls;

namespace DotNetCommon.View.Controls
{
    /// <summary>
    /// A password box whose Password and PasswordChanged can be used from a view.
    /// </summary>
    public class PasswordControl : UserControl
    {
        private readonly PasswordBox _passwordBox = new PasswordBox();

        public PasswordControl()
        {
            Content = _passwordBox;
            _passwordBox.PasswordChanged += (sender, e) => PasswordChanged?.Invoke(this, e);
        }

        public string Password
        {
            get { return _passwordBox.Password; }
            set { _passwordBox.Password = value; }
        }

        public event RoutedEventHandler PasswordChanged;
    }
}
