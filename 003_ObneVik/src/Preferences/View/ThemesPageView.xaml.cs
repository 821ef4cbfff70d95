/*
 * Code-behind for the theme preferences page: each of the three buttons sets a relative theme URI,
 * writes it to the user preferences and has ThemeManager load it, then sends one analytics event
 * naming the chosen theme. ApplyTheme passes the PrefWindowModel from the ThemesPage DataContext,
 * so a switch that rebuilds the main window can apply pending preferences first.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DotNetCommon;
using DotNetCommon.Utils;
using ObneVik.Preferences.ViewModel;
using ObneVik.ViewModel;

namespace ObneVik.Preferences.View
{
    /// <summary>
    /// Interaction logic for ThemesPageView.xaml
    /// </summary>
    public partial class ThemesPageView
    {
        private Uri _currentThemeUri;

        public ThemesPageView()
        {
            InitializeComponent();
            _currentThemeUri = BaseApp.UserPreferencesManager.CurrentThemeUri;
        }
        
        private void ButtonGrayTheme_Click(object sender, RoutedEventArgs e)
        {
            _currentThemeUri = new Uri("Themes/GrayTemplate/_GrayTemplate.xaml", UriKind.Relative);
            ApplyTheme();
            SenderGoogleAnalytics.SendMessageEvent("Application", "Theme", "GrayTemplate", 0);
        }

        private void ButtonWhiteTheme_Click(object sender, RoutedEventArgs e)
        {
            _currentThemeUri = new Uri("Themes/WhiteTemplate/_WhiteTemplate.xaml", UriKind.Relative);
            ApplyTheme();
            SenderGoogleAnalytics.SendMessageEvent("Application", "Theme", "WhiteTemplate", 0);
        }

        private void ButtonWindowsTheme_Click(object sender, RoutedEventArgs e)
        {
            _currentThemeUri = new Uri("Themes/WindowsStyle/_WindowsStyle.xaml", UriKind.Relative);
            ApplyTheme();
            SenderGoogleAnalytics.SendMessageEvent("Application", "Theme", "WindowsStyle", 0);
        }

        private void ApplyTheme()
        {
            // This has to come before SetTheme, because SetTheme reads the theme URI from the
            // preferences and takes no URI argument.
            BaseApp.UserPreferencesManager.CurrentThemeUri = _currentThemeUri;
            // The cast throws InvalidCastException when DataContext is not a ThemesPage; a null
            // PreferencesWindowModel is passed on as is.
            ThemeManager.Instance.SetTheme(((ThemesPage) DataContext).PreferencesWindowModel);
        }
    }
}
