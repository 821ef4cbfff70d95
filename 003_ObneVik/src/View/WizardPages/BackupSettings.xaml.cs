/*
 * Code-behind that only loads this settings page's XAML, with no handlers or state here.
 */
using System.Windows;
using System.Windows.Controls;
using ObneVik.ViewModel.Wizards.Pages;


namespace ObneVik.View.WizardPages
{
    /// <summary>
    /// Interaction logic for BackupSettings.xaml
    /// </summary>
    public partial class BackupSettings : UserControl
    {
        public BackupSettings()
        {
            InitializeComponent();
        }
    }
}
