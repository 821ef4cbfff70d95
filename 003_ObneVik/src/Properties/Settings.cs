using System.Configuration;

namespace ObneVik.Properties
{
    /// <summary>
    /// Application settings of ObneVik. CurrentThemeUri's default is the theme ThemeManager falls
    /// back to when the chosen theme cannot be loaded.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        [UserScopedSetting]
        [DefaultSettingValue("/ObneVik;component/Themes/GrayTemplate/_GrayTemplate.xaml")]
        public string CurrentThemeUri
        {
            get { return (string)this["CurrentThemeUri"]; }
            set { this["CurrentThemeUri"] = value; }
        }
    }
}
