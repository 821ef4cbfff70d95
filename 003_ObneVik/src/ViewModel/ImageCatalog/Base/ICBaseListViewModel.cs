namespace ObneVik.ViewModel.ImageCatalog.Base
{
    /// <summary>
    /// A list of the image catalog; a filtered list shows a part of the whole catalog.
    /// </summary>
    public abstract class ICBaseListViewModel : ICRUIBaseListViewModel
    {
        public enum ICListViewModelFilterType
        {
            MT_None,
            MT_Favorites
        }

        public ICListViewModelFilterType ListViewModelType { get; protected set; }
    }
}
