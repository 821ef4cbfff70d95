/*
 * Code-behind for a wizard page that picks a mount folder and refreshes a device list. Each
 * handler casts DataContext to AdvancedMountEmuTypeVM and writes into it, so that view model must
 * be set before any click.
 */
using ObneVik.ViewModel.Wizards.Pages;
using System.Windows;
using System.Windows.Controls;

namespace ObneVik.View.WizardPages
{
    public partial class AdvancedMountEmuTypeView
    {
        public AdvancedMountEmuTypeView()
        {
            InitializeComponent();
        }
        private void btnBrowseMountFolder_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog folderDlg = new System.Windows.Forms.FolderBrowserDialog();
            // On cancel nothing is written, so the previous folder path stays as it was.
            if (folderDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                AdvancedMountEmuTypeVM vm = (AdvancedMountEmuTypeVM)DataContext;
                vm.MountFolderPath = folderDlg.SelectedPath;
                vm.OnPropertyChanged("NextIsEnabled");
            }
        }

        private void RefreshDevice_Click(object sender, RoutedEventArgs e)
        {
            AdvancedMountEmuTypeVM vm = (AdvancedMountEmuTypeVM)DataContext;
            // The flag is set before the refresh call starts.
            vm.IsRefreshing = true;
            vm.RefreshDevices();
        }

        private void ComboBox_DropDownOpened(object sender, System.EventArgs e)
        {
        }
    }
}
