/*
 * Shows the preferences dialog over its owner window, with one PrefWindowModel as the binding
 * source for its pages.
 */
using System.Windows;
using JalraLia.NET.Common.View.SecondaryWindows.Base;
using ObneVik.Preferences.ViewModel;

namespace ObneVik.Preferences
{
    /// <summary>
    /// The preferences dialog: its pages from PrefWindowModel; OK applies them all.
    /// </summary>
    public partial class PreferencesWindow : BaseSecondaryWindow
    {
        private readonly PrefWindowModel _model = new PrefWindowModel();

        public PreferencesWindow(Window owner)
        {
            Owner = owner;
            DataContext = _model;
            InitializeComponent();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            _model.Apply(true);
            // DialogResult is set only after Apply returns, so an exception thrown by Apply leaves
            // the dialog open.
            DialogResult = true;
        }
    }
}
