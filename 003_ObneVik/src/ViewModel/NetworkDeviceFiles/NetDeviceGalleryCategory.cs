/*
 * Specializes NetDeviceCategory for a gallery, adding no members and passing the device straight
 * to the base constructor.
 */
using DotNetCommon.Structs;
using ObneVik.ViewModel.NetworkDeviceFiles.Base;

namespace ObneVik.ViewModel.NetworkDeviceFiles
{
    public class NetDeviceGalleryCategory : NetDeviceCategory
    {
    public NetDeviceGalleryCategory(NetworkDevice device) : base(device)
        {
        }
    }
}
