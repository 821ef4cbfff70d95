/*
 * Code-behind that only loads this page's XAML; it defines no handlers or state of its own.
 */
using System.Windows;
using System.Windows.Controls;
using ObneVik.ViewModel.Wizards.Pages;


namespace ObneVik.View.WizardPages
{
    /// <summary>
    /// Interaction logic for BackupMailSettings.xaml
    /// </summary>
    public partial class BackupMailSettings : UserControl
    {
        public BackupMailSettings()
        {
            InitializeComponent();
        }
    }
}
