/*
 * Code-behind for a wizard page that picks a mount folder and fills a drive letter list, pushing
 * both into the AdvancedMountVhdVM taken from DataContext.
 */
using ObneVik.ViewModel.Wizards.Pages;
using System.Windows;
using System.Windows.Controls;

namespace ObneVik.View.WizardPages
{
    public partial class AdvancedMountVhdView
    {
        public AdvancedMountVhdView()
        {
            InitializeComponent();
        }

        private void btnBrowseMountFolder_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog folderDlg = new System.Windows.Forms.FolderBrowserDialog();
            if (folderDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                AdvancedMountVhdVM vm = (AdvancedMountVhdVM)DataContext;
                vm.MountFolderPath = folderDlg.SelectedPath;
                // Raised after the path is set, so anything bound to NextIsEnabled re-reads it
                // with the new folder.
                vm.OnPropertyChanged("NextIsEnabled");
            }
        }

        /// <summary>
        /// The drive letter list is refilled each time the drop-down opens.
        /// </summary>
        private void ComboBox_DropDownOpened(object sender, System.EventArgs e)
        {
            ((AdvancedMountVhdVM)DataContext).FillDriveLetters();
        }
    }
}
