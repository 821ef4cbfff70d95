/*
 * Dialog for editing a shared folder's path and name. It is seeded from a SharedFolder and lets
 * the user pick the path with a Windows Forms folder browser.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.IO;
using JalraLia.NET.Common.Localization;
using ObneVik.Preferences.ViewModel;
using System.Windows.Forms;
using JalraLia.NET.Common.View.SecondaryWindows.Base;
using DialogResult = System.Windows.Forms.DialogResult;
using Application = System.Windows.Application;

namespace ObneVik.View.SecondaryWindows
{
    public partial class NetDeviceManageSharedFolder : BaseSecondaryWindow
    {
        public string Path { get; set; }
        public string FolderName { get; set; }

        public NetDeviceManageSharedFolder(SharedFolder folder)
        {
            // These values are copied before InitializeComponent, so bindings read them when the
            // XAML loads.
            Path = folder.Path;
            FolderName = folder.Name;
            InitializeComponent();
        }

        private void btnBrowseFolder_Click(object sender, RoutedEventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.RootFolder = Environment.SpecialFolder.MyComputer;
            // Browsing starts at the current Path, with the computer node as the root.
            dlg.SelectedPath = Path;
            DialogResult dialogResult = dlg.ShowDialog();
            if (dialogResult == System.Windows.Forms.DialogResult.OK)
            {
                Path = dlg.SelectedPath;
                // Path is an auto-property, so the change notification must be raised by hand for
                // bound controls to update. A cancelled browse leaves Path unchanged.
                OnPropertyChanged("Path");
            }
            dlg.Dispose();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // Here DialogResult resolves to the window's own property, not the Forms alias, which
            // only types the local variable in the browse handler.
            DialogResult = true;
        }
    }
}
