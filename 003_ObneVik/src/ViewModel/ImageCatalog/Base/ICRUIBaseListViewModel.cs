using System.Linq;

namespace ObneVik.ViewModel.ImageCatalog.Base
{
    /// <summary>
    /// A list of images: the image catalog or the recently used images.
    /// </summary>
    public abstract class ICRUIBaseListViewModel : ListViewModel
    {
        /// <summary>
        /// Mounts the first selected image.
        /// </summary>
        public void MountImage()
        {
            (SelectedItems.FirstOrDefault() as ICRUIBaseItemModel)?.MountImage();
        }
    }
}
