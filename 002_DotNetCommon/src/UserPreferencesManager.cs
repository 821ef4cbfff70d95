using System;
using JalraLia.NET.Common.Utils;

namespace DotNetCommon
{
    /// <summary>
    /// The user's preferences kept in the registry: the theme and the confirmations that a
    /// "do not show again" box can turn off.
    /// </summary>
    public class UserPreferencesManager
    {
        public const string DefaultThemeUri = "/ObneVik;component/Themes/GrayTemplate/_GrayTemplate.xaml";
        private Uri _currentThemeUri;

        /// <summary>
        /// A relative pack URI: plain paths name the running program's assembly; a new value is saved at once.
        /// </summary>
        public Uri CurrentThemeUri
        {
            get { return _currentThemeUri; }
            set
            {
                _currentThemeUri = value;
                RegistryHelper.SetString(RegistryHelper.VIEW_NAMESPACE, "CurrentThemeUri", value.OriginalString);
            }
        }
        public bool ConfirmExitTray { get; set; }
        public bool ConfirmEnableBackupTasks { get; set; }
        public bool ConfirmRemoveBackupTasks { get; set; }
        public bool ConfirmStartBackupTasks { get; set; }

        public UserPreferencesManager()
        {
            Reload();
        }

        /// <summary>
        /// Reads the preferences again, e.g. after another process changed them.
        /// </summary>
        public void Reload()
        {
            _currentThemeUri = new Uri(RegistryHelper.GetString(RegistryHelper.VIEW_NAMESPACE, "CurrentThemeUri", DefaultThemeUri), UriKind.RelativeOrAbsolute);
            ConfirmExitTray = RegistryHelper.GetBool(RegistryHelper.CONFIRMATION_REG_PATH, "ConfirmExitTray", true);
            ConfirmEnableBackupTasks = RegistryHelper.GetBool(RegistryHelper.CONFIRMATION_REG_PATH, "ConfirmEnableBackupTasks", true);
            ConfirmRemoveBackupTasks = RegistryHelper.GetBool(RegistryHelper.CONFIRMATION_REG_PATH, "ConfirmRemoveBackupTasks", true);
            ConfirmStartBackupTasks = RegistryHelper.GetBool(RegistryHelper.CONFIRMATION_REG_PATH, "ConfirmStartBackupTasks", true);
        }
    }
}
