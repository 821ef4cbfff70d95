using ObneVik.ViewModel.ImageCatalog.Base;
using ObneVik.ViewModel.ImageCatalog.Items;

namespace ObneVik.ViewModel.ImageCatalog
{
    /// <summary>
    /// The catalog of the main window: its tree holds the image catalog and the recently used
    /// images; the backup tasks and the iSCSI servers have pages of their own.
    /// </summary>
    public class CatalogListViewModel : BaseCatalogVM
    {
        private static CatalogListViewModel _instance;

        public static CatalogListViewModel Instance
        {
            get { return _instance ?? (_instance = new CatalogListViewModel()); }
        }

        public readonly ICListViewModel imageCatalogVM;
        public readonly RUListViewModel ruCatalog;
        public readonly BackupListViewModel backupCatalog;
        public readonly ISCSIListViewModel iscsiCatalog;

        private CatalogListViewModel()
        {
            imageCatalogVM = new ICListViewModel();
            ruCatalog = new RUListViewModel();
            backupCatalog = new BackupListViewModel();
            iscsiCatalog = new ISCSIListViewModel();
            TreeModel.Add(imageCatalogVM);
            TreeModel.Add(ruCatalog);
            CurrentList = imageCatalogVM;
        }

        /// <summary>
        /// A group chosen in the tree shows its images in the image catalog list.
        /// </summary>
        public void UpdateListView(ItemModel item)
        {
            imageCatalogVM.ParentItemsModel = item;
            CurrentList = imageCatalogVM;
        }

        public void UpdateListView(ListViewModel list)
        {
            if (list == imageCatalogVM)
                imageCatalogVM.ParentItemsModel = imageCatalogVM.ItemsModel;
            CurrentList = list;
        }

        public void SelectPrevious()
        {
            SelectAt(TreeModel.IndexOf(CurrentList) - 1);
        }

        public void SelectNext()
        {
            SelectAt(TreeModel.IndexOf(CurrentList) + 1);
        }

        private void SelectAt(int index)
        {
            if (index < 0 || index >= TreeModel.Count)
                return;
            TreeModel[index].IsSelectedInTree = true;
            UpdateListView(TreeModel[index]);
        }

        /// <summary>
        /// Removes the group chosen in the tree; the root group stays.
        /// </summary>
        public void RemoveIC()
        {
            var group = imageCatalogVM.ParentItemsModel;
            if (CurrentList != imageCatalogVM || group.IsRoot)
                return;
            group.Remove();
            UpdateListView(imageCatalogVM.ItemsModel);
        }

        public void RenameIC()
        {
            if (CurrentList == imageCatalogVM && !imageCatalogVM.ParentItemsModel.IsRoot)
                imageCatalogVM.ParentItemsModel.IsEditingInTree = true;
        }

        public void PropertiesServer()
        {
            if (CurrentList == iscsiCatalog)
                iscsiCatalog.PropertiesServer();
        }

        public void Refresh()
        {
            imageCatalogVM.Refresh();
            ruCatalog.ItemsModel.Refresh();
            backupCatalog.Refresh();
            iscsiCatalog.Refresh();
        }

        /// <summary>
        /// Shows the backup tasks, read again from the service.
        /// </summary>
        public void ShowBackupPage()
        {
            UpdateListView(backupCatalog);
            backupCatalog.Refresh();
        }
    }
}
