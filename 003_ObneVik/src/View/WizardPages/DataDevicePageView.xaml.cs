/*
 * Wizard page view whose refresh button asks the DataAudioDeviceSelectionVM in its DataContext to
 * reload devices; the cast throws if DataContext is of another type.
 */
using System.Windows;
using System.Windows.Controls;
using ObneVik.ViewModel.Wizards.Pages;

namespace ObneVik.View.WizardPages
{
    /// <summary>
    /// Logic interaction for DataDevicePageView.xaml
    /// </summary>
    public partial class DataDevicePageView
    {
        public DataDevicePageView()
        {
            InitializeComponent();
        }

        private void RefreshDevice_Click(object sender, RoutedEventArgs e)
        {
            ((DataAudioDeviceSelectionVM)DataContext).RefreshDevices();
        }
    }
}
