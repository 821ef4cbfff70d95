/*
 * Themes page of the preferences window, holding the PrefWindowModel that ThemesPageView hands to
 * ThemeManager.
 */
using System.Windows.Controls;
using JalraLia.NET.Common.Localization;
using ObneVik.Preferences.ViewModel.Base;
using Application = System.Windows.Application;

namespace ObneVik.Preferences.ViewModel
{
    class ThemesPage : PreferencesBasePage
    {
        /// <summary>
        /// Null when the parameterless constructor is used.
        /// </summary>
        public PrefWindowModel PreferencesWindowModel;

        public ThemesPage() { }

        public ThemesPage(string icon, PrefWindowModel prefWindowModel, Localizable name)
            : base(icon, name)
        {
            PreferencesWindowModel = prefWindowModel;
        }

        public override void Apply()
        {
            // Forwards with true; Apply(bool) has an empty body, so it changes no state.
            Apply(true);
        }

        public override void Apply(bool throwErrorMessages)
        {
        }
    }
}
