using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;
using System.Windows.Media;
using DotNetCommon.Enums;
using JalraLia.NET.Common.ViewModel.BindableBase;

namespace ObneVik.ViewModel.ImageCatalog.Base
{
    /// <summary>
    /// A list shown in the catalog tree; when selected, its ItemsModel's entries fill the list
    /// pane. The last sort column and direction are kept in the settings under RegistrySaveKey.
    /// </summary>
    public abstract class ListViewModel : ZBindableBase
    {
        private ImageSource _icon;
        private bool _isSelectedInTree;
        private bool _isEditingInTree;
        private bool _isExpanded;
        private string _filterText;

        public abstract ItemModel ItemsModel { get; }

        public virtual ItemModel ParentItemsModel { get; set; }

        protected virtual string RegistrySaveKey
        {
            get { return GetType().Name + "Sort"; }
        }

        public ObservableCollection<ItemModel> SelectedItems { get; } = new ObservableCollection<ItemModel>();

        public bool SomeItemSelected
        {
            get { return SelectedItems.Count > 0; }
        }

        public bool SingleSelected
        {
            get { return SelectedItems.Count == 1; }
        }

        public string CurrentSortBy { get; set; }

        public bool IsAscending { get; set; }

        public ImageSource Icon
        {
            get { return _icon; }
            set { SetProperty(ref _icon, value); }
        }

        public bool IsSelectedInTree
        {
            get { return _isSelectedInTree; }
            set { SetProperty(ref _isSelectedInTree, value); }
        }

        public bool IsEditingInTree
        {
            get { return _isEditingInTree; }
            set { SetProperty(ref _isEditingInTree, value); }
        }

        public virtual bool IsExpanded
        {
            get { return _isExpanded; }
            set { SetProperty(ref _isExpanded, value); }
        }

        public virtual ObservableCollection<ItemModel> Children
        {
            get { return ItemsModel.Children; }
        }

        /// <summary>
        /// The entries of ItemsModel (or of the model given to InitFilteredImageCollection) whose
        /// name holds FilterText; set up by InitFilteredImageCollection.
        /// </summary>
        public ICollectionView FilteredItems { get; private set; }

        public string FilterText
        {
            get { return _filterText; }
            set
            {
                if (SetProperty(ref _filterText, value))
                    FilteredItems?.Refresh();
            }
        }

        protected void InitFilteredImageCollection(ItemModel model = null)
        {
            FilteredItems = new ListCollectionView((model ?? ItemsModel).ListChildren);
            FilteredItems.Filter = o => string.IsNullOrEmpty(FilterText) ||
                ((o as ItemModel)?.Name ?? "").IndexOf(FilterText, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        /// <summary>
        /// Makes this list the one the catalog shows.
        /// </summary>
        public void UpdateListView()
        {
            CatalogListViewModel.Instance.UpdateListView(this);
        }

        public virtual void OnShow()
        {
        }

        public virtual void OnHide()
        {
        }

        public void Sort(SortBy sortBy)
        {
            Sort(sortBy.ToString());
        }

        /// <summary>
        /// Sorting the same column again flips the direction; a new column starts ascending.
        /// </summary>
        public virtual void Sort(string sortBy)
        {
            IsAscending = CurrentSortBy != sortBy || !IsAscending;
            CurrentSortBy = sortBy;

            ItemsModel.ListChildren.Sort(new SortDescription(sortBy, IsAscending ? ListSortDirection.Ascending : ListSortDirection.Descending));

            DotNetCommon.BaseApp.settings.SetString(RegistrySaveKey, "GuiNamespace", CurrentSortBy + ":" + IsAscending);
        }
    }
}
