/*
 * Wizard page view whose refresh button calls Refresh on the ProtectedDataDeviceSelectionVM in its
 * DataContext; the cast throws for any other type.
 */
using System.Windows;
using System.Windows.Controls;
using ObneVik.ViewModel.Wizards.Pages;

namespace ObneVik.View.WizardPages
{
    public partial class ProtectedDataDeviceSelectionView
    {
        public ProtectedDataDeviceSelectionView()
        {
            InitializeComponent();
        }

        private void RefreshDevice_Click(object sender, RoutedEventArgs e)
        {
            ((ProtectedDataDeviceSelectionVM)DataContext).Refresh();
        }
    }
}
