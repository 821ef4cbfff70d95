using System.Collections.ObjectModel;
using JalraLia.NET.Common.ViewModel.BindableBase;

namespace ObneVik.ViewModel.ImageCatalog.Base
{
    /// <summary>
    /// A catalog: the lists of its tree and the one shown in the list pane.
    /// </summary>
    public abstract class BaseCatalogVM : ZBindableBase
    {
        private ListViewModel _currentList;

        public ObservableCollection<ListViewModel> TreeModel { get; } = new ObservableCollection<ListViewModel>();

        public ListViewModel CurrentList
        {
            get { return _currentList; }
            set { SetProperty(ref _currentList, value); }
        }
    }
}
