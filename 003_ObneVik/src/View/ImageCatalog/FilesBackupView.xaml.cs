/*
 * Forwards list selection changes and column header clicks to the backup list view model, which
 * holds the selection and the sort.
 */
using System.Windows;
using System.Windows.Controls;
using ObneVik.ViewModel.ImageCatalog.Items;
using ObneVik.ViewModel.ImageCatalog.Items.Base;

namespace ObneVik.View.ImageCatalog
{
    /// <summary>
    /// The backup tasks list; its DataContext is the BackupListViewModel.
    /// </summary>
    public partial class FilesBackupView
    {
        public FilesBackupView()
        {
            InitializeComponent();
        }

        private void BackupList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var model = (BackupListViewModel)DataContext;
            // Deselections are handled before selections, so an item removed and added in the same
            // change ends up selected.
            foreach (BaseBackupItem item in e.RemovedItems)
                model.DeselectItem(item);
            foreach (BaseBackupItem item in e.AddedItems)
                model.SelectItem(item);
        }

        /// <summary>
        /// The clicked header's element Name is the sort key passed to the model.
        /// </summary>
        private void ColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            ((BackupListViewModel)DataContext).Sort(((GridViewColumnHeader)sender).Name);
        }
    }
}
