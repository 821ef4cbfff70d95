using System.IO;

namespace DotNetCommon.ViewModel.Wizards.Pages.Base
{
    /// <summary>
    /// One volume of a USB drive. A volume that is not ready (unformatted) reports the sizes set
    /// in the NotReady* properties instead of its own.
    /// </summary>
    public class USBDevice
    {
        public USBDevice(DriveInfo driveInfo)
        {
            DriveInfo = driveInfo;
        }

        public DriveInfo DriveInfo { get; private set; }

        /// <summary>
        /// Serial number of the drive.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// System name of the drive (\\.\PHYSICALDRIVEn).
        /// </summary>
        public string DeviceName { get; set; }

        public string FriendlyName { get; set; }

        public long NotReadyTotalSize { get; set; }
        public long NotReadyAvailableFreeSpace { get; set; }
        public long NotReadyTotalFreeSpace { get; set; }

        public string Name
        {
            get { return DriveInfo.Name; }
        }

        public bool IsReady
        {
            get { return DriveInfo.IsReady; }
        }

        public DirectoryInfo RootDirectory
        {
            get { return DriveInfo.RootDirectory; }
        }

        public string VolumeLabel
        {
            get { return IsReady ? DriveInfo.VolumeLabel : ""; }
        }

        public string DriveFormat
        {
            get { return IsReady ? DriveInfo.DriveFormat : ""; }
        }

        public long TotalSize
        {
            get { return IsReady ? DriveInfo.TotalSize : NotReadyTotalSize; }
        }

        public long AvailableFreeSpace
        {
            get { return IsReady ? DriveInfo.AvailableFreeSpace : NotReadyAvailableFreeSpace; }
        }

        public long TotalFreeSpace
        {
            get { return IsReady ? DriveInfo.TotalFreeSpace : NotReadyTotalFreeSpace; }
        }
    }
}
