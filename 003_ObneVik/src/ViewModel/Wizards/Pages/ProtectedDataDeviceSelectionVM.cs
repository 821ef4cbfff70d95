/*
 * Drives a wizard page for choosing the target device of a protected data write, listing USB
 * volumes found through WMI next to the devices the base DeviceInfo class provides.
 * RefreshUSBDevices rebuilds the USB part of PhysicalDevices when a disk is added or removed and,
 * while the page is visible, when devices are refreshed, restoring the previous USB selection
 * where it can. CanMoveToNextPage checks the selection in a fixed order and, for non-USB media
 * only, rejects missing media, full or write-protected discs and most discs already holding data,
 * setting the error text the page shows. Several Visibility overrides hide disc-only options in
 * USB mode, and the continuation mode follows that same mode.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows;
using DotNetCommon;
using DotNetCommon.Enums;
using DotNetCommon.ViewModel.Base;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using EngineLib;
using IPhysicalDevice = EngineLib.IPhysicalDevice;


namespace ObneVik.ViewModel.Wizards.Pages {
    using Utils = DotNetCommon.Utils;

    internal class ProtectedDataDeviceSelectionVM : DeviceInfo {
        /// <summary>
        /// Reset to true at the start of each USB refresh and set to false only when the WMI query
        /// throws.
        /// </summary>
        private bool _isWmiAvailable;

        public bool IsWmiAvailable {
            get { return _isWmiAvailable; }
            set {
                if (_isWmiAvailable == value)
                    return;

                _isWmiAvailable = value;
                OnPropertyChanged("IsWmiAvailable");
            }
        }

        /// <summary>
        /// Changing the selection also notifies IsUsbMode and ControlsForNotEmpty, so controls
        /// bound to them re-read after the selection changes.
        /// </summary>
        public override ViewModelItemIPhysicalDevice CurrentPhysicalDevice
        {
            get { return base.CurrentPhysicalDevice;}
            set
            {
                base.CurrentPhysicalDevice = value;
                OnPropertyChanged("IsUsbMode");
                OnPropertyChanged("ControlsForNotEmpty");
            }
        }

        /// <summary>
        /// Turns off the finalize, verify and delete-files options and subscribes to disk
        /// add/remove events for the object's lifetime, unlike the refresh event handled in
        /// OnShowPage.
        /// </summary>
        public ProtectedDataDeviceSelectionVM(DTWizardBase wizard, bool isBurnMode = true) : base(wizard, isBurnMode){
            Finalize = false;
            Verify = false;
            DeleteFiles = false;
            Utils.EventAggregator.OnDiskAddedRemoved += RefreshUSBDevices;
        }

        /// <summary>
        /// Going back discards the wizard's project; the override returns false.
        /// </summary>
        public override bool MovePrevPageCommandExecute() {
            this.Wizard.ClearProject();
            return false;
        }

        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            // No selection at all blocks advancing without setting any error text.
            if (CurrentPhysicalDevice == null) {
                return false;
            }

            // A list item with no device value is treated as a missing USB device.
            if (CurrentPhysicalDevice.Value == null)
            {
                ErrorText.TranslationId = 8324; //"Please connect USB device";
                ErrorMessageImage = MessageBoxImage.Error;
                return false;
            }

            // In USB mode none of the media checks below run, and the method falls through to
            // clearing the error and returning true.
            if (!IsUsbMode)
            {
                // A zero disk type is handled like dtNO_MEDIA, and an empty or absent device
                // collection blocks as well.
                if (CurrentDiskType == EngineLib.DiskType.dtNO_MEDIA || CurrentDiskType == 0 || (physicalDevicesCollection == null || physicalDevicesCollection.Count == 0))
                {
                    if (CurrentPhysicalDevice.Value != null)
                    {
                        ErrorText.TranslationId = 4386; //"No media available";
                        ErrorDescription.TranslationId = 8719; //"Current project is:";
                        ErrorMessageImage = MessageBoxImage.Warning;
                    }
                    else
                    {
                        ErrorText.TranslationId = 0;
                    }
                    return false;
                }

                // Used space with zero free space blocks advancing; when UsedSpace is also zero
                // this check passes.
                if (UsedSpace != 0 && FreeSpace == 0)
                {
                    ErrorText.TranslationId = 8238; //"Not enough free space on the target media to continue";
                    ErrorDescription.TranslationId = 8721; //"Delete files manually or select another device to proceed";
                    ErrorMessageImage = MessageBoxImage.Warning;
                    return false;
                }

                // Checked only after the space tests, so a full write-protected disc reports the
                // space message instead.
                if (!selectedDeviceIsWritable)
                {
                    ErrorMessageImage = MessageBoxImage.Warning;
                    ErrorText.TranslationId = 4431; //"Target media is write-protected";
                    return false;
                }

                //
                // we actually have a project, so the user should either select "Erase" option for rewritable 
                // discs, or continue with existing content
                //
                if (UsedSpace > 0 && NeedErase && Utils.EngineHelper.IsRWDisc(CurrentDiskType))
                {
                    // The one case that allows advancing with data present: a rewritable disc with
                    // erase chosen, returning true with an information message in black. For
                    // example, UsedSpace 500 MB, NeedErase true, rewritable disc gives true; the
                    // same disc with NeedErase false falls to the next check and gives false.
                    ErrorText.TranslationId = 4369;//"None of physical devices contain free space to continue";
                    ErrorDescription.TranslationId = 8712; //"Your data will be lost";
                    ErrorMessageImage = MessageBoxImage.Information;
                    ErrorTextColor = System.Windows.Media.Brushes.Black;
                    return true;
                }

                // Any remaining disc with data blocks advancing; rewritable discs get the
                // erase-or-continue description, others the current-project one.
                if (UsedSpace > 0)
                {
                    ErrorText.TranslationId = 4369;//"None of physical devices contain free space to continue";
                    if (Utils.EngineHelper.IsRWDisc(CurrentDiskType))
                        ErrorDescription.TranslationId = 8723; //"You can erase current file system or continue update";
                    else
                        ErrorDescription.TranslationId = 8719; //"Current project is:";                    
                    ErrorMessageImage = MessageBoxImage.Warning;
                    return false;
                }
            }

            // Reached in USB mode or when a disc passed every check above; clears any earlier
            // error text.
            ErrorText.TranslationId = 0;
            return true;
        }

        public override void OnShowPage()
        {
            // Refresh notifications are subscribed only while the page is visible. The page can be
            // shown again without being hidden, so the handler is removed first to attach it once.
            Utils.EventAggregator.OnDevicesRefreshed -= RefreshUSBDevices;
            Utils.EventAggregator.OnDevicesRefreshed += RefreshUSBDevices;
            base.OnShowPage();
        }

        public override void OnHidePage()
        {
            Utils.EventAggregator.OnDevicesRefreshed -= RefreshUSBDevices;
            base.OnHidePage();
        }

        /// <summary>
        /// Refresh goes through the base RefreshDevices, not through RefreshUSBDevices.
        /// </summary>
        public override void Refresh()
        {
            RefreshDevices();
        }

        private void RefreshUSBDevices() {
            BaseApp.TraceWrite("Refreshing USB devices");
            //
            // save information about currently selected device
            //
            string previouslySelectedDeviceId = null;
            // Remembers the USB selection so it can be restored after the list is rebuilt;
            // prevDevice, when it is a USB device, takes precedence over the current selection.
            if (CurrentPhysicalDevice != null && CurrentPhysicalDevice.Value != null && CurrentPhysicalDevice.Value is UsbInfo)
                previouslySelectedDeviceId = CurrentPhysicalDevice.Value.GetDeviceId();
            if (prevDevice is UsbInfo)
                previouslySelectedDeviceId = prevDevice.GetDeviceId();
            //
            // remove existing USB devices
            //
            for (int i = PhysicalDevices.Count - 1; i >= 0; i--)
            {
                // Iterates backwards so removing an item does not shift the indices still to be
                // visited; non-USB entries stay in place.
                if (PhysicalDevices[i].Value is UsbInfo)
                    PhysicalDevices.RemoveAt(i);
            }
            //
            // query list of mounted USB devices
            //
            var newDevices = new ObservableCollection<ViewModelItemIPhysicalDevice>();
            // http://social.msdn.microsoft.com/forums/en-US/vbgeneral/thread/7255f457-70c5-4191-822f-a53091c89b54
            IsWmiAvailable = true;

            // Collected first and turned into list items only if the whole WMI query succeeds.
            var queriedDevices = new List<USBDevice>();
            try
            {
                // The searcher and its results hold WMI objects; both are disposed after the loop.
                using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive WHERE InterfaceType='USB'"))
                using (var drives = searcher.Get())
                foreach (ManagementObject drive in drives)
                {
                    var deviceName = (string)drive["DeviceID"];
                    var deviceId = (string)drive["SerialNumber"];
                    var friendlyName = (string)drive["Model"];

                    // Workaround: WMI returns "<Name> USB Device" for @Model so remove 'USB Device' part
                    // http://social.msdn.microsoft.com/Forums/en-AU/vbgeneral/thread/3a8a01b6-636f-4a50-8c03-6e646d65e2fc
                    // Get the position in the string where the ending is found
                    int suffixIndex = friendlyName.LastIndexOf("USB Device",
                        StringComparison.InvariantCultureIgnoreCase);

                    // LastIndexOf finds the final occurrence and Remove drops everything from
                    // there, e.g. "Flash Disk USB Device" becomes "Flash Disk".
                    if (suffixIndex != -1) // If found remove ending; else do nothing;
                        friendlyName = friendlyName.Remove(suffixIndex).TrimEnd();

                    //
                    // iterate all volumes of a physical device
                    // 
                    foreach (ManagementObject partition in drive.GetRelated("Win32_DiskPartition"))
                    {
                        // Each logical disk of each partition becomes its own USBDevice, so a
                        // drive with two volumes gives two entries that share the same Id and
                        // friendly name.
                        foreach (ManagementObject disk in partition.GetRelated("Win32_LogicalDisk"))
                        {
                            // The logical disk Name, such as "E:", roots the DriveInfo from which
                            // label and space values are read.
                            var usbDevice = new USBDevice(new DriveInfo((string)disk["Name"]))
                            {
                                Id = deviceId,
                                DeviceName = deviceName,
                                FriendlyName = friendlyName
                            };

                            queriedDevices.Add(usbDevice);
                        }
                    } // foreach
                } // foreach
            } catch (Exception)
            {
                // Any failure during the query, including while walking partitions, marks WMI as
                // unavailable; devices already collected are then discarded because the loop below
                // is skipped.
                BaseApp.TraceWrite("Catched an exception when trying to query devices via WMI");
                IsWmiAvailable = false;
            }


            if (IsWmiAvailable) {
                //
                // decide whether physical device (using its volume) is already burned/clean
                //
                foreach (var device in queriedDevices) {
                    // Each entry is labelled with an optional volume label, the drive root without
                    // its backslash and the free and total sizes, e.g. "DATA (E:) <free> free of
                    // <total>".
                    if (device.IsReady) {
                        newDevices.Add(new ViewModelItemIPhysicalDevice(
                                      (!string.IsNullOrEmpty(device.VolumeLabel)
                                           ? device.VolumeLabel + " "
                                           : "")
                                      + "(" + device.RootDirectory.ToString().Replace("\\", String.Empty) + ") "
                                      + Utils.EngineHelper.GetFileSizeString(device.AvailableFreeSpace) + " free of " +
                                      Utils.EngineHelper.GetFileSizeString(device.TotalSize),
                                      new UsbInfo(device)));
                    } else {
                        // For a volume that is not ready, the size comes from
                        // UnformattedDiskHelper using the drive letter, the first character of the
                        // root path.
                        device.NotReadyTotalSize =
                            Utils.UnformattedDiskHelper.GetUnformattedDeviceTotalSize(device.RootDirectory.ToString()[0]);
                        // Free space is reported equal to TotalSize, so the whole device counts as
                        // available.
                        device.NotReadyAvailableFreeSpace = device.TotalSize;
                        device.NotReadyTotalFreeSpace = device.TotalSize;

                        newDevices.Add(new ViewModelItemIPhysicalDevice(
                                      (!string.IsNullOrEmpty(device.VolumeLabel)
                                           ? device.VolumeLabel + " "
                                           : "")
                                      + "(" + device.RootDirectory.ToString().Replace("\\", String.Empty) + ") "
                                      + Utils.EngineHelper.GetFileSizeString(device.AvailableFreeSpace) + " free of " +
                                      Utils.EngineHelper.GetFileSizeString(device.TotalSize),
                                      new UsbInfo(device)));
                    }
                }
            }

            //
            // if device is unmounted, and the wizard is opened on select device page, then move to first page
            //
            if (newDevices.Count == 0 && previouslySelectedDeviceId != null)
                Wizard.CurrentPage = Wizard.FirstPage;

            // New USB items are appended after the non-USB entries that survived the removal loop.
            foreach (ViewModelItemIPhysicalDevice device in newDevices)
                PhysicalDevices.Add(device);
            // Reselects the item with the remembered id, else the first entry of any kind, which
            // is null when the list is empty; the selection is left untouched when no USB device
            // was selected before.
            if (previouslySelectedDeviceId != null)
                CurrentPhysicalDevice = PhysicalDevices.FirstOrDefault(dev => dev.Value != null && dev.Value.GetDeviceId() == previouslySelectedDeviceId) ?? PhysicalDevices.FirstOrDefault();

            // Raised once after all changes so bindings re-read the whole collection.
            OnPropertyChanged("PhysicalDevices");
        }

        // hide 'planned space' related controls on this particular page 
        public override Visibility VisibilityPlannedSpaceLegend
        {
            // The planned and exceeded space parts of the space display are hidden on this page in
            // every mode.
            get { return Visibility.Collapsed; }
        }

        public override Visibility VisibilityExceededSpaceLegend
        {
            get { return Visibility.Collapsed; }
        }

        public override Visibility VisibilityPlannedSpaceFill
        {
            get { return Visibility.Collapsed; }
        }

        public override Visibility VisibilityExceededSpaceFill
        {
            get { return Visibility.Collapsed; }
        }

        public override long AvailableSpace
        {
            // Uses FreeSpace directly as the available space.
            get { return FreeSpace; }
        }

        /// <summary>
        /// Disable/hide GUI widgets like "Finalize/Verify" while burning disc which is not empty (else we get nasty crash)
        /// </summary>
        public Visibility ControlsForNotEmpty
        {
            get
            {
                // Visible only for a non-USB rewritable disc whose info panel shows neither the
                // empty nor the finalized state.
                return !IsUsbMode && Utils.EngineHelper.IsRWDisc(CurrentDiskType) &&
                       InfoPanelStatus != DiscInfoPanelStatus.EmptyDiscShow &&
                       InfoPanelStatus != DiscInfoPanelStatus.FinalizedShow
                           ? Visibility.Visible
                           : Visibility.Collapsed;
            }
        }
        
        public override Visibility VisibilityFileSystem
        {
            // The file system choice is never shown on this page.
            get { return Visibility.Collapsed; }
        }

        /// <summary>
        /// The speed, finalize, verify and delete-files options apply only to non-USB targets and
        /// are collapsed in USB mode.
        /// </summary>
        public override Visibility VisibilitySpeeds
        {
            get { return IsUsbMode ? Visibility.Collapsed : Visibility.Visible; }
        }

        public override Visibility VisibilityFinalize
        {
            get { return IsUsbMode ? Visibility.Collapsed : Visibility.Visible; }
        }

        public override Visibility VisibilityVerify
        {
            get { return IsUsbMode ? Visibility.Collapsed : Visibility.Visible; }
        }

        public override Visibility VisibilityProtectByPassword
        {
            // Password protection is not offered on this page.
            get { return Visibility.Collapsed; }
        }

        public override Visibility VisibilityDeleteFiles
        {
            get { return IsUsbMode ? Visibility.Collapsed : Visibility.Visible; }
        }

        /// <summary>
        /// Always continue burning process, since project existed by the time user has inserted device
        /// </summary>
        public override ProjectContinuationMode CurrentProjectContinuationMode
        {
            get
            {
                // USB targets continue the existing project, non-USB targets start a new one.
                if (IsUsbMode)
                    return ProjectContinuationMode.Continue;
                else
                    return ProjectContinuationMode.New;
            }
            set
            {
                // Any attempt to set this property throws, including through a two-way binding, so
                // bindings must only read it.
                throw new UnauthorizedAccessException("CurrentProjectContinuationMode should not be set for ProtectedDataDeviceSelectionVM");
            }
        }
    }
}
