/*
 * Lists the removable drives for a wizard page and tracks the chosen drive, the file system it
 * should end up in and a new volume label. RefreshDevices rebuilds the list, and the
 * CurrentUSBDevice setter then calls UpdateDeviceSpace, which fills in the space figures and
 * re-raises IsFormatting and NextIsEnabled. The list is rebuilt when the page is set up, refreshed
 * or shown, and on disk add and remove events while the page is visible. The page cannot advance
 * until a drive is chosen.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using DotNetCommon.Enums;
using DotNetCommon.Interfaces;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards.Base;

namespace DotNetCommon.ViewModel.Wizards.Pages.Base
{
    /// <summary>
    /// A page that writes to a USB drive: the removable drives, the chosen one with its space,
    /// and the file system it gets; a drive in another file system is formatted first.
    /// </summary>
    public abstract class USBCollectionDeviceBaseVM : DeviceGraphicalInfo, IDriveFormatting
    {
        private USBDevice _currentUSBDevice;
        /// <summary>
        /// Target file system; changing it can change IsFormatting, so the setter re-raises
        /// IsFormatting and NextIsEnabled as well.
        /// </summary>
        private HDDFS _fileSystem = HDDFS.NTFS;
        private string _driveLabel = "";

        protected USBCollectionDeviceBaseVM(DTWizardBase wizard)
            : base(wizard)
        {
            USBDevices = new ObservableCollection<USBDevice>();
        }

        public ObservableCollection<USBDevice> USBDevices { get; private set; }

        public USBDevice CurrentUSBDevice
        {
            get { return _currentUSBDevice; }
            set
            {
                if (_currentUSBDevice == value) return;
                _currentUSBDevice = value;
                OnPropertyChanged("CurrentUSBDevice");
                UpdateDeviceSpace();
            }
        }

        public HDDFS FileSystem
        {
            get { return _fileSystem; }
            set
            {
                if (_fileSystem == value) return;
                _fileSystem = value;
                OnPropertyChanged("FileSystem");
                OnPropertyChanged("IsFormatting");
                OnPropertyChanged("NextIsEnabled");
            }
        }

        public string DriveLabel
        {
            get { return _driveLabel; }
            set
            {
                if (_driveLabel == value) return;
                _driveLabel = value;
                OnPropertyChanged("DriveLabel");
            }
        }

        /// <summary>
        /// The chosen drive is unformatted or in another file system, so it will be formatted.
        /// </summary>
        public bool IsFormatting
        {
            // Compares the drive's format name with the enum name: a FAT32 drive with NTFS chosen
            // gives "FAT32" != "NTFS", so it is true. A drive that is not ready reports "" and so
            // always counts as formatting.
            get { return CurrentUSBDevice != null && CurrentUSBDevice.DriveFormat != FileSystem.ToString(); }
        }

        /// <summary>
        /// Lists the removable drives again and keeps the chosen one (the same device, with its
        /// identity, even when it is a USB disk) when it is still there.
        /// </summary>
        public void RefreshDevices()
        {
            var previous = CurrentUSBDevice;
            var previousName = previous != null ? previous.Name : null;
            USBDevices.Clear();
            // A drive with the previous name is kept even if it no longer reports as removable, so
            // the current choice does not vanish from the list.
            foreach (var drive in DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Removable || d.Name == previousName))
                USBDevices.Add(drive.Name == previousName ? previous : new USBDevice(drive));
            // Clearing the field first stops the setter's equality check from skipping, so
            // UpdateDeviceSpace runs even when the same object is chosen again.
            _currentUSBDevice = null;
            // Chooses the previous drive by name, otherwise the first drive; if the list is empty,
            // the choice is null.
            CurrentUSBDevice = USBDevices.FirstOrDefault(d => d.Name == previousName) ?? USBDevices.FirstOrDefault();
            OnPropertyChanged("USBDevices");
        }

        private void UpdateDeviceSpace()
        {
            if (CurrentUSBDevice == null)
            {
                _fileSystemStr = "";
                MaxSpace = FreeSpace = UsedSpace = 0;
            }
            else
            {
                _fileSystemStr = CurrentUSBDevice.DriveFormat;
                MaxSpace = CurrentUSBDevice.TotalSize;
                FreeSpace = CurrentUSBDevice.AvailableFreeSpace;
                // Used space is derived: 16000 total and 4000 free give 12000 used. A drive that
                // is not ready uses its NotReady values.
                UsedSpace = MaxSpace - FreeSpace;
            }
            OnPropertyChanged("IsFormatting");
            OnPropertyChanged("NextIsEnabled");
        }

        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            // Stops the page before the base checks run, so this error is shown instead of theirs.
            if (CurrentUSBDevice == null)
            {
                ErrorText.TranslationId = 8324;
                ErrorMessageImage = MessageBoxImage.Error;
                return false;
            }
            return base.CanMoveToNextPage(resetErrorState, notifyLinkedModel);
        }

        public override void SetInitialValues()
        {
            base.SetInitialValues();
            DriveLabel = "";
            RefreshDevices();
        }

        public override void Refresh()
        {
            RefreshDevices();
        }

        public override void OnShowPage()
        {
            // Unsubscribing first keeps a single handler when the page is shown more than once.
            EventAggregator.OnDiskAddedRemoved -= RefreshDevices;
            EventAggregator.OnDiskAddedRemoved += RefreshDevices;
            RefreshDevices();
            base.OnShowPage();
        }

        public override void OnHidePage()
        {
            EventAggregator.OnDiskAddedRemoved -= RefreshDevices;
            base.OnHidePage();
        }
    }
}
