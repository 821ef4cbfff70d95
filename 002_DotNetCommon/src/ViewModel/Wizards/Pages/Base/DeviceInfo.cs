/*
 * Links a wizard page to the engine's physical devices. It builds the device list, tracks the
 * chosen device, and on each new choice reads that device's medium into the base class's sizes,
 * type text and speed list. RefreshDevices rebuilds the list and reselects the earlier device by
 * its id, falling back to the index stored in BaseApp.CurrentDevice. OnShowPage subscribes to
 * BaseApp.deviceChangedEvent and OnHidePage unsubscribes. Each event is queued on the page's
 * dispatcher, where it either rereads the chosen device's medium or rebuilds the list. The rest of
 * the class holds the writing options and the visibilities that subclasses may override.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DotNetCommon.Enums;
using DotNetCommon.Interfaces;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Base;
using DotNetCommon.ViewModel.Wizards.Base;
using EngineLib;
using JalraLia.NET.Common.Utils.Clases;

namespace DotNetCommon.ViewModel.Wizards.Pages.Base
{
    /// <summary>
    /// A page that works on a physical device of the engine: the list of devices, the chosen one,
    /// its medium (type, sizes, speeds) and the writing options. The list follows the engine's
    /// device changes while the page is shown.
    /// </summary>
    public class DeviceInfo : DeviceGraphicalInfo, IPhysicalDeviceSelectionModel, IBurnSpeedSelectionModel
    {
        /// <summary>
        /// RefreshDevices clears and refills this collection in place, so views bound to
        /// PhysicalDevices keep seeing the same instance.
        /// </summary>
        protected ObservableCollection<ViewModelItemIPhysicalDevice> physicalDevicesCollection = new ObservableCollection<ViewModelItemIPhysicalDevice>();
        /// <summary>
        /// Refilled by UpdateDiscInfo on every medium read: with write speeds in burn mode, and
        /// read speeds otherwise.
        /// </summary>
        private ObservableCollection<ViewModelItem<TSpeed>> _speedsCollection = new ObservableCollection<ViewModelItem<TSpeed>>();
        private ViewModelItemIPhysicalDevice _currentPhysicalDevice;
        private ViewModelItem<TSpeed> _currentSpeed;
        private ViewModelItem<DiskFileSystemType> _currentFileSystem;
        private ViewModelItem<DiscType> _imageTargetDiscType;
        private DiskType _currentDiskType;
        private string _currentDiscType;
        private ProjectContinuationMode _currentProjectContinuationMode = ProjectContinuationMode.New;
        private bool _finalize = true;
        private bool _verify;
        private bool _deleteFiles;
        private RelayCommand _refreshDevicesCommand;

        /// <summary>
        /// The device chosen before the list was rebuilt; it is chosen again when still there.
        /// </summary>
        protected IPhysicalDevice prevDevice;

        /// <summary>
        /// The next refresh asks the engine to look for devices again.
        /// </summary>
        protected bool bForceRefresh;

        /// <summary>
        /// Set from the medium's writable flag in UpdateDiscInfo, and false when no device is
        /// chosen.
        /// </summary>
        protected bool selectedDeviceIsWritable;

        /// <summary>
        /// Called after the medium of the chosen device has been read.
        /// </summary>
        public Action PostUpdateDiscInfo;

        public DeviceInfo(DTWizardBase wizard, bool isBurnMode = true)
            : base(wizard)
        {
            IsBurnMode = isBurnMode;
            FileSystemsCollection = new ObservableCollection<ViewModelItem<DiskFileSystemType>>
            {
                new ViewModelItem<DiskFileSystemType>("ISO9660", DiskFileSystemType.fsISO9660),
                new ViewModelItem<DiskFileSystemType>("UDF", DiskFileSystemType.fsUDF)
            };
            // ISO9660 is the initial choice.
            _currentFileSystem = FileSystemsCollection.First();
            // One entry for each DiscType value, labelled with its Description attribute. Every
            // value must carry that attribute, or the [0] index throws while the page is being
            // built.
            AvailableTargetDiscTypes = new ObservableCollection<ViewModelItem<DiscType>>(
                Enum.GetValues(typeof(DiscType)).Cast<DiscType>().Select(t => new ViewModelItem<DiscType>(
                    ((DescriptionAttribute)typeof(DiscType).GetField(t.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false)[0]).Description, t)));
            // The first DiscType value is the initial target.
            _imageTargetDiscType = AvailableTargetDiscTypes.First();
        }

        /// <summary>
        /// True when the device is written to, false when it is read (making an image).
        /// </summary>
        public bool IsBurnMode { get; set; }

        /// <summary>
        /// The chosen device is a USB drive rather than an optical one.
        /// </summary>
        public bool IsUsbMode
        {
            get { return CurrentPhysicalDevice != null && CurrentPhysicalDevice.Value is USBDevice; }
        }

        #region Devices

        public ObservableCollection<ViewModelItemIPhysicalDevice> PhysicalDevices
        {
            get { return physicalDevicesCollection; }
        }

        public virtual ViewModelItemIPhysicalDevice CurrentPhysicalDevice
        {
            get { return _currentPhysicalDevice; }
            set
            {
                if (_currentPhysicalDevice == value) return;
                _currentPhysicalDevice = value;
                // Choosing the entry without a device leaves the stored index unchanged, so the
                // last real device's position remains the fallback for RefreshDevices.
                if (value != null && value.Value != null)
                    BaseApp.CurrentDevice = physicalDevicesCollection.IndexOf(value);
                OnPropertyChanged("CurrentPhysicalDevice");
                // Every change of choice rereads the medium, which also resets the speeds and
                // sizes.
                UpdateDiscInfo();
            }
        }

        public ICommand RefreshDevicesCommand
        {
            get { return _refreshDevicesCommand ?? (_refreshDevicesCommand = new RelayCommand(RefreshDevices)); }
        }

        /// <summary>
        /// Rebuilds the device list from the engine and chooses again the device chosen before
        /// (or the first one). With no device the list holds one entry without a device.
        /// </summary>
        public void RefreshDevices()
        {
            // The current choice comes first. prevDevice covers the cases where nothing is chosen
            // yet or the chosen entry has no device.
            var previous = CurrentPhysicalDevice != null && CurrentPhysicalDevice.Value != null ? CurrentPhysicalDevice.Value : prevDevice;
            // Matched by id because the rebuilt list is made of new entries.
            var previousId = previous != null ? previous.GetDeviceId() : null;

            var deviceManager = BaseApp.daemonEngine.GetDeviceManager();
            // A forced rescan happens once; clearing the flag means later refreshes only reread
            // the engine's current list.
            if (bForceRefresh)
            {
                deviceManager.RefreshDevices(1);
                bForceRefresh = false;
            }

            physicalDevicesCollection.Clear();
            var devices = deviceManager.GetPhysicalDevices();
            var count = devices.GetCount();
            for (var i = 0; i < count; i++)
            {
                var device = devices.GetItem(i);
                // Devices whose model string is empty are left out of the list.
                if (device.GetDeviceInfo(0).GetModel() != "")
                    physicalDevicesCollection.Add(new ViewModelItemIPhysicalDevice(EngineHelper.GetPhysicalDeviceName(device), device));
            }
            // Because of this entry the list is never empty, so the selection below is never null
            // after a refresh.
            if (physicalDevicesCollection.Count == 0)
                physicalDevicesCollection.Add(new ViewModelItemIPhysicalDevice(8324, null));

            // Cleared first, so the setter cannot skip its work: it stores the index, raises the
            // change and rereads the medium.
            _currentPhysicalDevice = null;
            // If the earlier id is gone, the stored index is clamped into range. For example, with
            // index 3 and two entries the second entry is chosen, and a negative index becomes 0.
            CurrentPhysicalDevice = physicalDevicesCollection.FirstOrDefault(d => d.Value != null && d.Value.GetDeviceId() == previousId)
                                    ?? physicalDevicesCollection.ElementAtOrDefault(Math.Max(0, Math.Min(BaseApp.CurrentDevice, physicalDevicesCollection.Count - 1)));
            OnPropertyChanged("PhysicalDevices");
            // Announced through the event aggregator, after the selection and the list change have
            // been raised.
            EventAggregator.FireDevicesRefreshed();
        }

        /// <summary>
        /// Chooses the device of the given drive letter ("E" or "E:\"), if there is one.
        /// </summary>
        public void SetInitialDeviceLetter(string letter)
        {
            if (string.IsNullOrEmpty(letter)) return;
            // If only the entry without a device is there, or the list is empty, the list is built
            // first.
            if (physicalDevicesCollection.All(d => d.Value == null))
                RefreshDevices();
            // Only the first character is compared, ignoring case, so "e", "E:" and "E:\" all
            // match the same drive. If no device matches, the current choice stays.
            var device = physicalDevicesCollection.FirstOrDefault(d => d.Value != null && char.ToUpperInvariant((char)d.Value.GetLetter()) == char.ToUpperInvariant(letter[0]));
            if (device != null)
                CurrentPhysicalDevice = device;
        }

        /// <summary>
        /// The engine raises this event; the work is queued on the dispatcher that created the page
        /// because it changes bound collections and properties.
        /// </summary>
        private void OnDeviceChanged(string deviceId, bool isVirtual, IntPtr context)
        {
            CurrDispatcher.BeginInvoke(new Action(() =>
            {
                // A change on the chosen device only rereads its medium; a change on any other
                // device rebuilds the whole list.
                if (CurrentPhysicalDevice != null && CurrentPhysicalDevice.Value != null && CurrentPhysicalDevice.Value.GetDeviceId() == deviceId)
                    UpdateDiscInfo();
                else
                    RefreshDevices();
            }));
        }

        #endregion

        #region Medium

        public DiskType CurrentDiskType
        {
            get { return _currentDiskType; }
            // Changed only by UpdateDiscInfo, and only a real change calls the
            // OnCurrentDiscTypeChanged hook.
            private set
            {
                if (_currentDiskType == value) return;
                _currentDiskType = value;
                OnPropertyChanged("CurrentDiskType");
                OnCurrentDiscTypeChanged();
            }
        }

        /// <summary>
        /// The medium's type as text.
        /// </summary>
        public string CurrentDiscType
        {
            get { return _currentDiscType; }
            set
            {
                if (_currentDiscType == value) return;
                _currentDiscType = value;
                OnPropertyChanged("CurrentDiscType");
            }
        }

        public virtual void OnCurrentDiscTypeChanged()
        {
        }

        /// <summary>
        /// Reads the medium of the chosen device: type, sizes, file system and speeds.
        /// </summary>
        protected void UpdateDiscInfo()
        {
            var device = CurrentPhysicalDevice != null ? CurrentPhysicalDevice.Value : null;
            // Speeds are cleared up front so that a device without a medium, or without a device
            // at all, ends with an empty list.
            _speedsCollection.Clear();
            if (device == null)
            {
                _mediaTypeStr = "";
                CurrentDiscType = "";
                selectedDeviceIsWritable = false;
                CurrentDiskType = DiskType.dtNO_MEDIA;
                // All three sizes at 0 make SetDiscInfoStatus report NoDisc.
                MaxSpace = FreeSpace = UsedSpace = 0;
            }
            else
            {
                // Remembered so that a later rebuild can reselect this device even if the choice
                // has moved to the entry without a device.
                prevDevice = device;
                var info = device.GetDeviceInfo(0);
                _mediaTypeStr = info.GetDiskTypeStr();
                CurrentDiscType = _mediaTypeStr;
                // The engine reports writability as an integer, and only 1 counts as writable.
                selectedDeviceIsWritable = info.GetDiskIsWritable() == 1;
                CurrentDiskType = info.GetDiskType();

                // With no medium, both sizes become 0 and the status turns into NoDisc.
                var media = CurrentDiskType == DiskType.dtNO_MEDIA ? null : info.GetMediaInfo();
                var maxSpace = media != null ? media.GetSize() : 0;
                var freeSpace = media != null ? info.GetDiskFreespace() : 0;
                // MaxSpace is at least the free space, and the used space is the rest. For
                // example, size 700 and free 300 give max 700 and used 400, while free 800 against
                // size 700 gives max 800 and used 0. Each of the three assignments recomputes the
                // status, and the last one gives the final state.
                MaxSpace = Math.Max(maxSpace, freeSpace);
                FreeSpace = freeSpace;
                UsedSpace = Math.Max(0, MaxSpace - freeSpace);

                // The engine is asked for read speeds (flag 1) when the page reads a medium, and
                // for write speeds (flag 0) when it burns.
                var isReadSpeed = IsBurnMode ? 0 : 1;
                var speedsCount = info.GetSupportedSpeedsCount(isReadSpeed);
                for (var i = 0; i < speedsCount; i++)
                {
                    var speed = info.GetSupportedSpeed(isReadSpeed, i);
                    _speedsCollection.Add(new ViewModelItem<TSpeed>(speed.ToString(), speed));
                }
            }
            // The first speed the engine lists is chosen, or null when there are none. The field
            // is set directly, so the changes below are raised by hand.
            _currentSpeed = _speedsCollection.FirstOrDefault();
            OnPropertyChanged("SpeedsCollection");
            OnPropertyChanged("CurrentSpeed");
            OnPropertyChanged("IsSpeedEnabled");
            OnPropertyChanged("IsUsbMode");
            // Raised because whether Next is allowed may depend on the medium just read.
            OnPropertyChanged("NextIsEnabled");
            // Runs last, after every property above has been updated and announced.
            PostUpdateDiscInfo?.Invoke();
        }

        #endregion

        #region Writing options

        public bool IsSpeedEnabled
        {
            get { return _speedsCollection.Count > 0; }
        }

        public ObservableCollection<ViewModelItem<TSpeed>> SpeedsCollection
        {
            get { return _speedsCollection; }
        }

        public ViewModelItem<TSpeed> CurrentSpeed
        {
            get { return _currentSpeed; }
            set
            {
                if (_currentSpeed == value) return;
                _currentSpeed = value;
                OnPropertyChanged("CurrentSpeed");
            }
        }

        public bool Finalize
        {
            get { return _finalize; }
            set
            {
                if (_finalize == value) return;
                _finalize = value;
                OnPropertyChanged("Finalize");
            }
        }

        public virtual bool FinalizeEnabled
        {
            get { return true; }
        }

        public bool Verify
        {
            get { return _verify; }
            set
            {
                if (_verify == value) return;
                _verify = value;
                OnPropertyChanged("Verify");
            }
        }

        public bool DeleteFiles
        {
            get { return _deleteFiles; }
            set
            {
                if (_deleteFiles == value) return;
                _deleteFiles = value;
                OnPropertyChanged("DeleteFiles");
            }
        }

        public ObservableCollection<ViewModelItem<DiskFileSystemType>> FileSystemsCollection { get; private set; }

        public ViewModelItem<DiskFileSystemType> CurrentFileSystem
        {
            get { return _currentFileSystem; }
            set
            {
                if (_currentFileSystem == value) return;
                _currentFileSystem = value;
                OnPropertyChanged("CurrentFileSystem");
            }
        }

        /// <summary>
        /// Disc types an image may be made for, when no disc is written.
        /// </summary>
        public ObservableCollection<ViewModelItem<DiscType>> AvailableTargetDiscTypes { get; private set; }

        public ViewModelItem<DiscType> ImageTargetDiscType
        {
            get { return _imageTargetDiscType; }
            set
            {
                if (_imageTargetDiscType == value) return;
                _imageTargetDiscType = value;
                OnPropertyChanged("ImageTargetDiscType");
            }
        }

        /// <summary>
        /// Whether the project starts a new disc or continues the one in the device.
        /// </summary>
        public virtual ProjectContinuationMode CurrentProjectContinuationMode
        {
            get { return _currentProjectContinuationMode; }
            set
            {
                if (_currentProjectContinuationMode == value) return;
                _currentProjectContinuationMode = value;
                OnPropertyChanged("CurrentProjectContinuationMode");
            }
        }

        /// <summary>
        /// All options are visible by default; subclasses override these, and
        /// AdvancedPanelFireVisibilityPropertiesChanged announces them again.
        /// </summary>
        public virtual Visibility VisibilitySpeeds
        {
            get { return Visibility.Visible; }
        }

        public virtual Visibility VisibilityFinalize
        {
            get { return Visibility.Visible; }
        }

        public virtual Visibility VisibilityVerify
        {
            get { return Visibility.Visible; }
        }

        public virtual Visibility VisibilityDeleteFiles
        {
            get { return Visibility.Visible; }
        }

        public virtual Visibility VisibilityProtectByPassword
        {
            get { return Visibility.Visible; }
        }

        public virtual Visibility VisibilityFileSystem
        {
            get { return Visibility.Visible; }
        }

        /// <summary>
        /// Tells the view of the advanced panel that its visibilities may have changed.
        /// </summary>
        public void AdvancedPanelFireVisibilityPropertiesChanged()
        {
            OnPropertyChanged("VisibilitySpeeds");
            OnPropertyChanged("VisibilityFinalize");
            OnPropertyChanged("VisibilityVerify");
            OnPropertyChanged("VisibilityDeleteFiles");
            OnPropertyChanged("VisibilityProtectByPassword");
            OnPropertyChanged("VisibilityFileSystem");
        }

        #endregion

        public override void OnShowPage()
        {
            // Removing before adding keeps a single subscription even when the page is shown
            // several times.
            BaseApp.deviceChangedEvent -= OnDeviceChanged;
            BaseApp.deviceChangedEvent += OnDeviceChanged;
            // The list is built only when no device is chosen yet; on later shows the choice is
            // kept and device events keep the list current.
            if (CurrentPhysicalDevice == null)
                RefreshDevices();
            base.OnShowPage();
        }

        public override void OnHidePage()
        {
            // While the page is hidden, device changes are not followed; the next show keeps the
            // existing list and choice.
            BaseApp.deviceChangedEvent -= OnDeviceChanged;
            base.OnHidePage();
        }
    }
}
