/*
 * Loads theme resource dictionaries and swaps them into the application's merged dictionaries at
 * index 1. Instance creates one manager on first use, and its constructor loads the stored theme
 * while ignoring any exception. SetTheme reads the URI from the user preferences, falls back to
 * the settings default on IOException, and identifies themes by the Name of their "ThemeName"
 * StackPanel. Switching into or out of WindowsStyle recreates the main window; a switch between
 * two other themes replaces the dictionary in place. OnThemeChanged is raised after every load
 * that produced a dictionary.
 */
using System;
using System.Windows;
using DotNetCommon;
using ObneVik.Preferences.ViewModel;
using ObneVik.Properties;

namespace ObneVik.ViewModel
{
    public class ThemeManager
    {
        private static ThemeManager _instance;

        /// <summary>
        /// The one theme manager; the first read loads the theme the user chose.
        /// </summary>
        public static ThemeManager Instance => _instance ?? (_instance = new ThemeManager());

        /// <summary>
        /// Raised after a theme was loaded, so holders of theme images can look them up again.
        /// </summary>
        public event Action OnThemeChanged;

        /// <summary>
        /// Public, so other instances can be made besides Instance; failures are swallowed, so a
        /// failed first load leaves the resources unchanged.
        /// </summary>
        public ThemeManager()
        {
            try
            {
                SetTheme();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Applies the theme the user preferences name.
        /// </summary>
        public void SetCurrentTheme()
        {
            SetTheme();
        }

        public void SetTheme(PrefWindowModel prefWindowModel = null)
        {
            // Callers must store the wanted URI in the preferences before calling, as
            // ThemesPageView does.
            var themeUri = BaseApp.UserPreferencesManager.CurrentThemeUri;
            ResourceDictionary dictionary = null;

            try
            {
                // `as` gives null when the loaded root is not a ResourceDictionary, and then
                // nothing below runs.
                dictionary = Application.LoadComponent(themeUri) as ResourceDictionary;
            }
            catch (System.IO.IOException)
            {
                // Falls back to the default value of the CurrentThemeUri setting when the stored
                // theme cannot be read.
                var themeProp = Settings.Default.Properties["CurrentThemeUri"];
                if (themeProp != null)
                    themeUri = new Uri(themeProp.DefaultValue as string, UriKind.Relative);

                if(themeUri != null)
                    dictionary = Application.LoadComponent(themeUri) as ResourceDictionary;
            }

            if (dictionary != null)
            {
                // Each theme dictionary must hold a StackPanel under the key "ThemeName"; its Name
                // identifies the theme.
                string currentThemeName = ((System.Windows.Controls.StackPanel)Application.Current.TryFindResource("ThemeName")).Name;
                string newDictionaryName = ((System.Windows.Controls.StackPanel)dictionary["ThemeName"]).Name;
                // Index 1 is the theme slot only once it exists; index 0 is never touched here.
                if (Application.Current.Resources.MergedDictionaries.Count > 1)
                {
                    // WindowsStyle needs the main window rebuilt, so any switch into or out of it
                    // goes this way; choosing the current theme again changes nothing.
                    if (currentThemeName == "WindowsStyle" || newDictionaryName == "WindowsStyle")
                    {
                        if (currentThemeName != newDictionaryName)
                        {
                            // Pending preferences are applied before the window is recreated.
                            if (prefWindowModel != null) prefWindowModel.Apply(true);
                            Application.Current.Resources.MergedDictionaries[1] = dictionary;
                            BaseApp.IsClassicTheme = newDictionaryName == "WindowsStyle";
                            BaseApp.CreateRecreateMainWindow(true);
                        }
                    }
                    else if (currentThemeName != newDictionaryName)
                    {
                        Application.Current.Resources.MergedDictionaries[1] = dictionary;
                    }
                }
                else
                {
                    // With at most one dictionary present, the theme is appended, and with exactly
                    // one it becomes index 1 for later swaps; IsClassicTheme is only set here,
                    // never cleared.
                    Application.Current.Resources.MergedDictionaries.Add(dictionary);
                    if (newDictionaryName == "WindowsStyle")
                    {
                        BaseApp.IsClassicTheme = true;
                    }
                }
                // Raised even when the chosen theme was already active.
                OnThemeChanged?.Invoke();
            }
        }
    }
}
