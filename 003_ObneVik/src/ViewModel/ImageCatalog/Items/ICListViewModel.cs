using System.Windows;
using System.Windows.Media;
using ObneVik.ViewModel.ImageCatalog.Base;

namespace ObneVik.ViewModel.ImageCatalog.Items
{
    /// <summary>
    /// The whole image catalog; the list pane shows the images of the group chosen in the tree
    /// (ParentItemsModel), the root group at first.
    /// </summary>
    public class ICListViewModel : ICBaseListViewModel
    {
        private readonly ICItem itemsModel;
        private ICItem parentItemsModel;

        public ICListViewModel()
        {
            itemsModel = ICItem.GetImageCatalog();
            parentItemsModel = itemsModel;
            ListViewModelType = ICListViewModelFilterType.MT_None;
            Icon = Application.Current?.TryFindResource("ICRoot") as ImageSource;
            InitFilteredImageCollection();
        }

        public string Name
        {
            get { return itemsModel.Name; }
        }

        public override ItemModel ItemsModel
        {
            get { return itemsModel; }
        }

        public override ItemModel ParentItemsModel
        {
            get { return parentItemsModel; }
            set
            {
                var group = value as ICItem ?? itemsModel;
                if (parentItemsModel == group) return;
                parentItemsModel = group;
                InitFilteredImageCollection(group);
                OnPropertyChanged("FilteredItems");
                OnPropertyChanged("ParentItemsModel");
            }
        }

        /// <summary>
        /// The groups read again replace the old ones, so the list shows the root group.
        /// </summary>
        public void Refresh()
        {
            itemsModel.Refresh();
            ParentItemsModel = itemsModel;
        }
    }
}
