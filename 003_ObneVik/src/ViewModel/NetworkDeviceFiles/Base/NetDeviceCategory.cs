using DotNetCommon.Structs;
using FileTransfer;

namespace ObneVik.ViewModel.NetworkDeviceFiles.Base
{
    /// <summary>
    /// A category of files listed from a network device.
    /// </summary>
    public partial class NetDeviceCategory
    {
        public NetworkDevice Device { get; private set; }

        public NetDeviceCategory(NetworkDevice device)
        {
            Device = device;
        }

        /// <summary>
        /// True for the categories shown as a gallery of pictures and videos.
        /// </summary>
        public static bool IsGalleryLikeType(eFSCategory category)
        {
            return category == eFSCategory.PictureAlbum;
        }
    }
}
