/*
 * Reads the mail password from the settings store when the page is built. Apply writes it back and
 * then raises the email-changed event, so listeners run after the new value is stored.
 */
using DotNetCommon;
using DotNetCommon.Utils;
using JalraLia.NET.Common.Localization;
using ObneVik.Preferences.ViewModel.Base;

namespace ObneVik.Preferences.ViewModel
{
    /// <summary>
    /// The mail page: the password of the mail account, kept in the settings.
    /// </summary>
    public class MailPage : PreferencesBasePage
    {
        private string _password;
        public string Password
        {
            get { return _password; }
            set
            {
                if (_password == value) return;
                _password = value;
                OnPropertyChanged("Password");
            }
        }

        public MailPage(string icon, Localizable name) : base(icon, name)
        {
            // The password is the key Password in section Mail, and a missing entry gives an empty
            // password.
            Password = BaseApp.settings.GetString("Password", "Mail", "");
        }

        public override void Apply(bool throwErrorMessages)
        {
            // A null password is stored as an empty string, so the setting always gets text.
            BaseApp.settings.SetString("Password", "Mail", Password ?? "");
            EventAggregator.FireEmailChanged();
        }
    }
}
