using System.Windows;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils;

namespace JalraLia.NET.Common.View.SecondaryWindows.DTMessageBox
{
    /// <summary>
    /// A confirmation with a "do not show again" box, tied to a bool setting under
    /// RegistryHelper.CONFIRMATION_REG_PATH.
    /// </summary>
    public static class MessageBoxWithDoNotShowFromSettings
    {
        /// <summary>
        /// isShown is the setting's current value: when false nothing is shown and the positive
        /// answer (Yes, or OK) is returned. When the user ticks the box, settingName is written as
        /// false; with no settingName the tick is not kept.
        /// </summary>
        public static MessageBoxResult Show(Window owner, string text, string caption, MessageBoxButton button, MessageBoxImage icon,
            string settingName, bool isShown)
        {
            bool yesNo = button == MessageBoxButton.YesNo || button == MessageBoxButton.YesNoCancel;
            if (!isShown)
                return yesNo ? MessageBoxResult.Yes : MessageBoxResult.OK;

            var window = DTMessageBox.ShowWindow(owner, text, caption, button, icon, DTLocalization.GetString(6373), false, 0,
                yesNo ? MessageBoxResult.No : MessageBoxResult.Cancel, null, null, null);

            if (window.IsOptionChecked && !string.IsNullOrEmpty(settingName))
                RegistryHelper.SetValue(RegistryHelper.CONFIRMATION_REG_PATH, settingName, false);

            return window.Result;
        }
    }
}
