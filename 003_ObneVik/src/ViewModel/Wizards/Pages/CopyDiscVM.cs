/*
 * A copy-disc wizard page: the user picks a source drive in SourcePhysicalDevices next to the
 * target drive handled by the DeviceInfo base, chooses to copy on the fly or through a temporary
 * image at ImagePath, and sets how many copies to make. The source list first holds one
 * placeholder item with no device; RefreshAllDevices and OnShowPage start a one-second
 * DispatcherTimer whose tick fills the real list, subscribes to BaseApp.deviceChangedEvent and
 * stops the timer. Device-change events run on CurrDispatcher and rebuild the list around the same
 * selected drive. Derived getters such as CopyOnFlyEnabled, FinalizeEnabled and TempFileEnabled
 * also reset CopyOnFly, Finalize and ClearOnFinish when they report false.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using DotNetCommon;
using DotNetCommon.Utils;
using JalraLia.NET.Common.View.SecondaryWindows.DTMessageBox;
using JalraLia.NET.Common.Interfaces;
using JalraLia.NET.Common.Utils.Clases;
using Localization = JalraLia.NET.Common.Localization.DTLocalization;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using System;
using System.IO;
using EngineLib;
using DotNetCommon.ViewModel.Base;
using FolderBrowserDialog = System.Windows.Forms.FolderBrowserDialog;
using DialogResult = System.Windows.Forms.DialogResult;

namespace ObneVik.ViewModel.Wizards.Pages
{
    internal class CopyDiscVM : DeviceInfo, IBrowseImageFileModel
    {
        /// <summary>
        /// Backing store for SourcePhysicalDevices; CreateSourcePhysicalDevices swaps in a new
        /// sorted instance, so views pick it up only through the SourcePhysicalDevices change
        /// raised after it.
        /// </summary>
        protected ObservableCollection<ViewModelItemIPhysicalDevice> SourcePhysicalDevicesCollection;
        public ObservableCollection<ViewModelItemIPhysicalDevice> SourcePhysicalDevices => SourcePhysicalDevicesCollection;

        protected ViewModelItemIPhysicalDevice currentSourcePhysicalDevice;

        public ViewModelItemIPhysicalDevice CurrentSourcePhysicalDevice
        {
            get => currentSourcePhysicalDevice;
            set
            {
                if (ReferenceEquals(currentSourcePhysicalDevice, value))
                    return;
                currentSourcePhysicalDevice = value;
                // The placeholder item has a null Value, so selecting it keeps the previous
                // CurrentSourceDiscType; a real drive supplies the disc type string of its device
                // info 0.
                if (value != null && currentSourcePhysicalDevice.Value != null)
                {
                    CurrentSourceDiscType = currentSourcePhysicalDevice.Value.GetDeviceInfo(0).GetDiskTypeStr();
                }
                // Speed, Next, on-the-fly and finalize availability all depend on the source
                // drive, so each is announced again on every change.
                OnPropertyChanged(nameof(SpeedEnabled));
                OnPropertyChanged(nameof(NextIsEnabled));
                OnPropertyChanged(nameof(CurrentSourcePhysicalDevice));
                OnPropertyChanged(nameof(CopyOnFlyEnabled));
                OnPropertyChanged(nameof(FinalizeEnabled));
            }
        }

        public int CopyOnFly
        {
            get => copyOnFly;
            set
            {
                if (copyOnFly == value)
                    return;
                copyOnFly = value;

                // A value of 1 means copy on the fly: the current ClearOnFinish is saved and the
                // copy count is forced to "1", while any other value restores the saved
                // ClearOnFinish. For example, with ClearOnFinish 1, turning it on saves 1,
                // TempFileEnabled then sets ClearOnFinish to 0, and turning it off brings back 1.
                if (copyOnFly == 1)
                {
                    prevClearOnFinish = ClearOnFinish;
                    NumberOfCopies = "1";
                }
                else
                {
                    ClearOnFinish = prevClearOnFinish;
                }

                OnPropertyChanged(nameof(CopyOnFly));
                OnPropertyChanged(nameof(FinalizeEnabled));
                OnPropertyChanged(nameof(TempFileEnabled));
                OnPropertyChanged(nameof(NextIsEnabled));
            }
        }

        public bool CopyOnFlyEnabled
        {
            get
            {
                // A missing drive on either side leaves its id empty: with both missing the ids
                // match and on-the-fly copy is reported off, and with only one missing they differ
                // and it stays on.
                var source = "";
                var target = "";
                if (CurrentPhysicalDevice != null && CurrentPhysicalDevice.Value != null)
                    target = CurrentPhysicalDevice.Value.GetDeviceId();

                if (CurrentSourcePhysicalDevice != null && CurrentSourcePhysicalDevice.Value != null)
                    source = CurrentSourcePhysicalDevice.Value.GetDeviceId();


                if (target == source)//if the chosen device on both sides is the same
                {
                    // Reading this property can itself change CopyOnFly to 0, which raises that
                    // property's own notifications.
                    CopyOnFly = 0;
                    return false;
                }

                return true;
            }
        }

        public override bool FinalizeEnabled
        {
            get
            {
                // Uses whether on-the-fly copy is possible, not whether it is chosen; when it is
                // possible and the target disc is rewritable, Finalize is cleared before the
                // getter reports false.
                if (CopyOnFlyEnabled && EngineHelper.IsRWDisc(CurrentDiskType) )
                {
                    Finalize = false;
                    return false;
                }

                return true;
            }
        }

        public int ClearOnFinish
        {
            get => clearOnFinish;
            set
            {
                if (clearOnFinish == value)
                    return;
                clearOnFinish = value;
                OnPropertyChanged(nameof(ClearOnFinish));
            }
        }

        public bool TempFileEnabled
        {
            get
            {
                // While CopyOnFly is 1, reading this forces ClearOnFinish to 0; the CopyOnFly
                // setter had stored the earlier value in prevClearOnFinish, and it comes back when
                // CopyOnFly leaves 1.
                if (CopyOnFly == 1)
                {
                    ClearOnFinish = 0;
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Held as text; GetNumberOfCopies turns it into a count, and MoveNextPageCommandExecute
        /// refuses any text that yields less than 1.
        /// </summary>
        public string NumberOfCopies
        {
            get => _numberOfCopies;
            set
            {
                if (_numberOfCopies == value)
                    return;
                _numberOfCopies = value;
                OnPropertyChanged(nameof(NumberOfCopies));
            }
        }

        /// <summary>
        /// Text that is not a number, empty, negative or above uint.MaxValue gives 0.
        /// </summary>
        public uint GetNumberOfCopies()
        {
            uint copies;
            return uint.TryParse(NumberOfCopies, out copies) ? copies : 0;
        }

        public ICommand BrowseCommand
        {
            get
            {
                // Created on first read and reused afterwards.
                return _browse
                       ?? (_browse = new RelayCommand(Browse, BrowseCanExecute));
            }
        }

        private void Browse()
        {
            var folderDialog = new FolderBrowserDialog();
            var result = folderDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Only the folder comes from the dialog: the file name of the current ImagePath is
                // kept, and a backslash is added when the folder lacks one. With ImagePath
                // D:\Old\Image.mdx, picking E:\ gives E:\Image.mdx and picking E:\Img gives
                // E:\Img\Image.mdx; cancelling leaves ImagePath unchanged.
                var imageFileName = Path.GetFileName(ImagePath);
                if (folderDialog.SelectedPath.Substring(folderDialog.SelectedPath.Length - 1) == "\\")
                    ImagePath = folderDialog.SelectedPath + imageFileName;
                else
                    ImagePath = folderDialog.SelectedPath + "\\" + imageFileName;
            }
        }

        private bool BrowseCanExecute()
        {
            return true;
        }

        public CopyDiscVM(DTWizardBase wizard) : base(wizard, true)
        {
            // Fills discCopyParameters through the out argument of the media manager.
            BaseApp.daemonEngine.GetMediaManager()
                .CreateDiskCopyParameters(out discCopyParameters);

            // Default image location: the TEMP folder plus \Image.mdx when TEMP is set and the
            // folder exists, otherwise LocalApplicationData plus \Temp\Image.mdx; for example,
            // TEMP C:\Tmp gives C:\Tmp\Image.mdx.
            imagePath = Environment.GetEnvironmentVariable("TEMP");
            if (imagePath == null || !Directory.Exists(imagePath))
                imagePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +
                            "\\Temp\\Image.mdx";
            else
                imagePath += "\\Image.mdx";
            imagePath = EngineHelper.GetUniqueFileName(imagePath);

            // Set on the field, so no change is raised while constructing.
            clearOnFinish = 1;
            // Not started here; each tick runs OnDeviceRefresh, which stops the timer, so every
            // Start yields one source scan about a second later.
            timer = new DispatcherTimer();
            timer.Interval = new TimeSpan(0, 0, 1);
            timer.Tick += OnTimer;
        }

        public void RefreshAllDevices()
        {
            // A real source drive is remembered in prevDevice and bForceRefresh is set, so the
            // next scan asks the device manager to refresh before listing.
            if (CurrentSourcePhysicalDevice != null && CurrentSourcePhysicalDevice.Value != null)
            {
                prevDevice = CurrentSourcePhysicalDevice.Value;
                bForceRefresh = true;
            }
            
            if (SourcePhysicalDevicesCollection == null)
            {
                SourcePhysicalDevicesCollection = new ObservableCollection<ViewModelItemIPhysicalDevice>();
            }

            // Until the timer tick the list holds only the placeholder (text id 4210, no device),
            // which is selected; target drives are refreshed at once by RefreshDevices.
            SourcePhysicalDevicesCollection.Clear();
            SourcePhysicalDevicesCollection.Add(new ViewModelItemIPhysicalDevice(4210, null));
            CurrentSourcePhysicalDevice = SourcePhysicalDevicesCollection.ElementAt(0);
            OnPropertyChanged(nameof(SourcePhysicalDevices));
            OnPropertyChanged(nameof(CurrentSourcePhysicalDevice));
            RefreshDevices();
            timer.Start();
        }

        private void OnTimer(object sender, EventArgs e)
        {
            OnDeviceRefresh();
        }

        private void OnDeviceRefresh()
        {
            // This clears the instance that views are bound to; CreateSourcePhysicalDevices then
            // fills and replaces it, and the notification below points views at the new one.
            SourcePhysicalDevicesCollection.Clear();
            CreateSourcePhysicalDevices();
            OnPropertyChanged(nameof(SourcePhysicalDevices));
            // Removing first keeps a single subscription of this handler however many times the
            // timer has fired, because removing a handler that is not subscribed does nothing.
            BaseApp.deviceChangedEvent -= OnSourceDeviceChanged;
            BaseApp.deviceChangedEvent += OnSourceDeviceChanged;
            timer.Stop();
        }

        /// <summary>
        /// Returns false without calling the base move-back step.
        /// </summary>
        public override bool MovePrevPageCommandExecute()
        {
            return false;
        }
        public override void OnHidePage()
        {
            // Unsubscribes so device changes no longer touch this page while it is hidden. A scan
            // still pending is stopped too, as its tick would subscribe again; OnShowPage restarts
            // it.
            timer.Stop();
            BaseApp.deviceChangedEvent -= OnSourceDeviceChanged;
            base.OnHidePage();
        }

        public override void OnShowPage()
        {
            // The scan restarts each time the page is shown; the placeholder list is built only
            // when none exists yet, with the field set directly, so the setter's disc-type read is
            // skipped and the two notifications are raised by hand.
            timer.Start();
            if (SourcePhysicalDevicesCollection == null)
            {
                SourcePhysicalDevicesCollection = new ObservableCollection<ViewModelItemIPhysicalDevice>();
                SourcePhysicalDevicesCollection.Add(new ViewModelItemIPhysicalDevice(4210, null));
                currentSourcePhysicalDevice = SourcePhysicalDevicesCollection.ElementAt(0);
                OnPropertyChanged(nameof(SourcePhysicalDevices));
                OnPropertyChanged(nameof(CurrentSourcePhysicalDevice));
            }

            base.OnShowPage();
        }

        public bool SpeedEnabled
        {
            get
            {
                // True only when both drives are real, they differ by device id, and the base
                // IsSpeedEnabled allows it.
                if (CurrentPhysicalDevice == null || CurrentPhysicalDevice.Value == null ||
                    CurrentSourcePhysicalDevice == null || CurrentSourcePhysicalDevice.Value == null ||
                    CurrentPhysicalDevice.Value.GetDeviceId() == CurrentSourcePhysicalDevice.Value.GetDeviceId() ||
                    !IsSpeedEnabled)
                    return false;
                return true;
            }
        }

        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            if (!WizardPageValidations.IsBurnToDiscValid(this))
                return false;
            // No selection fails with no error text set.
            if (CurrentSourcePhysicalDevice == null)
                return false;
            // The placeholder item has no device, which sets error text 8324.
            if (CurrentSourcePhysicalDevice.Value == null)
            {
                ErrorText.TranslationId = 8324;
                ErrorMessageImage = MessageBoxImage.Error;
                return false;
            }
            if (CurrentSourcePhysicalDevice.Value.GetDeviceInfo(0).GetDiskType() == DiskType.dtNO_MEDIA ||
                CurrentSourcePhysicalDevice.Value.GetDeviceInfo(0).GetDiskType() == 0)
            {
                if (CurrentSourcePhysicalDevice.Value != null)
                {
                    ErrorText.TranslationId = 8719;
                    ErrorMessageImage = MessageBoxImage.Exclamation;
                }
                else
                    ErrorText.TranslationId = 0;

                return false;
            }

            // A target without media fails here with no error text of its own.
            if (CurrentDiskType == DiskType.dtNO_MEDIA || CurrentDiskType == 0)
                return false;
            // Image checks run unless on-the-fly copy is both chosen and possible: CopyOnFly 1
            // with the same drive on both sides still goes through them, and reading
            // CopyOnFlyEnabled there also resets CopyOnFly to 0.
            if (CopyOnFly == 0 || !CopyOnFlyEnabled)
            {
                // Stays 0 when the source has no device info or media info, and the validators
                // below then check a size of 0.
                long discSize = 0;
                var sourceDeviceInfo = CurrentSourcePhysicalDevice.Value.GetDeviceInfo(0);
                if (sourceDeviceInfo != null)
                {
                    var mediaInfo = sourceDeviceInfo.GetMediaInfo();
                    if (mediaInfo != null)
                        discSize = mediaInfo.GetSize();
                }

                //check for image file max size
                int retCode = Validators.ValidateFat32DestinationImageSize(ImagePath, discSize);
                // A nonzero result from the validator is itself used as the error text id.
                if (retCode != 0)
                {
                    ErrorText.TranslationId = retCode;
                    ErrorMessageImage = MessageBoxImage.Warning;
                    return false;
                }

                //Check image file size WRT available space at possible destination drive
                if (Validators.ValidateDestinationPartitionAvailableSpace(ImagePath, discSize) != 0)
                {
                    ErrorText.TranslationId = 8687;
                    ErrorDescription.TranslationId = 8730;
                    ErrorMessageImage = MessageBoxImage.Warning;
                    return false;
                }

                // A path with no folder part gives an empty folder and skips the existence test.
                var folder = Path.GetDirectoryName(ImagePath);
                if (!string.IsNullOrEmpty(folder))
                    if (!Directory.Exists(folder))
                    {
                        ErrorText.TranslationId = 8797;
                        return false;
                    }
                    
                // An image on an optical drive is refused; any exception from the path root or
                // DriveInfo, for example a relative path whose root is empty, is refused the same
                // way.
                try
                {
                    var drive = new DriveInfo(Path.GetPathRoot(imagePath));
                    if (drive.DriveType == DriveType.CDRom)
                    {
                        ErrorText.TranslationId = 8797;
                        return false;
                    }
                }
                catch (Exception)
                {
                    ErrorText.TranslationId = 8797;
                    return false;
                }
            }

            //check source disk if it is not blank
            if (CurrentSourcePhysicalDevice.Value.GetDeviceInfo(0).GetDiskIsBlank() == 1)
            {
                ErrorText.TranslationId = 8308;
                ErrorMessageImage = MessageBoxImage.Exclamation;
                return false;
            }
            // A source with more than one session is refused.
            if (CurrentSourcePhysicalDevice.Value.GetDeviceInfo(0).GetMediaInfo().GetSessionsNum() > 1)
            {
                ErrorText.TranslationId = 8346;
                ErrorMessageImage = MessageBoxImage.Error;
                return false;
            }
            // An audio CD source needs a CD target, so any target whose disc is not a CD fails
            // here.
            if (CurrentPhysicalDevice.Value.GetDeviceInfo(0).GetDiskIsCD() != 1 && EngineHelper.IsAudioCD(CurrentSourcePhysicalDevice.Value.GetDeviceInfo(0)))
            {
                ErrorText.TranslationId = 8732;
                ErrorDescription.TranslationId = 8257;
                ErrorMessageImage = MessageBoxImage.Exclamation;
                return false;
            }

            //at Cd-ROM Media Info, sometimes returns "DVD Video" disk even for AudioCD, so we use this smplified disk checking to resolve this
            var targetDiskType = CurrentPhysicalDevice.Value.GetDeviceInfo(0).GetSimpleDiskTypeStr();
            var sourceDiskType = CurrentSourcePhysicalDevice.Value.GetDeviceInfo(0).GetSimpleDiskTypeStr();

            // The simplified type strings must match exactly; on a mismatch the source's string is
            // passed as the description's format argument.
            if ( sourceDiskType != targetDiskType)
            {
                ErrorText.TranslationId = 8733;
                ErrorDescription.TranslationId = 8734;
                ErrorDescription.FormatString = sourceDiskType;
                ErrorMessageImage = MessageBoxImage.Exclamation;
                return false;
            }

            // The base check runs only after every page check above passes.
            return base.CanMoveToNextPage(resetErrorState, notifyLinkedModel);
        }

        /// <summary>
        /// Repeats the checks of CanMoveToNextPage in message-box form, plus the copy count check:
        /// a count of 0, or text that is not a number, is refused.
        /// </summary>
        public override bool MoveNextPageCommandExecute()
        {
            // A missing or placeholder source fails silently.
            if (CurrentSourcePhysicalDevice == null || CurrentSourcePhysicalDevice.Value == null)
                return false;
                
            // Missing media on either drive fails; error text 4386 is set when both drives are
            // real, and otherwise the id is set to 0.
            if (CurrentSourcePhysicalDevice.Value.GetDeviceInfo(0).GetDiskType() == DiskType.dtNO_MEDIA ||
                CurrentSourcePhysicalDevice.Value.GetDeviceInfo(0).GetDiskType() == 0 ||
                CurrentDiskType == DiskType.dtNO_MEDIA || CurrentDiskType == 0)
            {
                if (CurrentPhysicalDevice.Value != null &&
                    CurrentSourcePhysicalDevice.Value != null)
                {
                    ErrorText.TranslationId = 4386;
                }
                else
                    ErrorText.TranslationId = 0;
                return false;
            }

            // GetNumberOfCopies yields 0 for text it cannot parse, so "", "abc", "-2" and "0" all
            // fail here, while "3" passes.
            if (GetNumberOfCopies() < 1)
            {
                ErrorText.TranslationId = 9202;
                return false;
            }
            // From here each failure shows a message box on the wizard window; the audio-CD check
            // comes before the session check, the reverse of CanMoveToNextPage.
            if (CurrentSourcePhysicalDevice.Value.GetDeviceInfo(0).GetDiskIsBlank() == 1)
            {
                DTMessageBox.Show(Wizard.WizardWindow, Localization.GetString(8308), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            if (CurrentPhysicalDevice.Value.GetDeviceInfo(0).GetDiskIsCD() != 1 && EngineHelper.IsAudioCD(CurrentSourcePhysicalDevice.Value.GetDeviceInfo(0)))
            {
                DTMessageBox.Show(Wizard.WizardWindow, Localization.GetString(8257), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            if (CurrentSourcePhysicalDevice.Value.GetDeviceInfo(0).GetMediaInfo().GetSessionsNum() > 1)
            {
                DTMessageBox.Show(Wizard.WizardWindow, Localization.GetString(8346), MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            //at Cd-ROM Media Info, sometimes returns "DVD Video" disk even for AudioCD, so we use this simplified disk checking to resolve this
            var targetDiskType = CurrentPhysicalDevice.Value.GetDeviceInfo(0).GetSimpleDiskTypeStr();
            var sourceDiskType = CurrentSourcePhysicalDevice.Value.GetDeviceInfo(0).GetSimpleDiskTypeStr();

            if (sourceDiskType != targetDiskType)
            {
                var messageForm = string.Format(Localization.GetString(8360), sourceDiskType);
                DTMessageBox.Show(Wizard.WizardWindow, messageForm, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return base.MoveNextPageCommandExecute();
        }

        /// <summary>
        /// The event is marshalled onto CurrDispatcher with Invoke, which blocks the raising thread
        /// until the UI work ends. With no real source selected, RefreshAllDevices resets to the
        /// placeholder and restarts the scan, and the two calls after it then return at once
        /// because the placeholder has no device.
        /// </summary>
        private void OnSourceDeviceChanged(string deviceId, bool IsVirtual, IntPtr context)
        {
            CurrDispatcher.Invoke(DispatcherPriority.Normal, new System.Threading.ThreadStart(() =>
            {
                if (CurrentSourcePhysicalDevice == null || CurrentSourcePhysicalDevice.Value == null)
                {
                    RefreshAllDevices();
                }

                UpdateSourcePhysicalDeviceCollection();
                GetSourceDeviceInfo();
                OnPropertyChanged(nameof(SpeedEnabled));
            }));
        }

        private void GetSourceDeviceInfo()
        {
            if (CurrentSourcePhysicalDevice == null || CurrentSourcePhysicalDevice.Value == null)
                return;
            var info = currentSourcePhysicalDevice.Value.GetDeviceInfo(0);
            CurrentSourceDiscType = info.GetDiskTypeStr();
        }

        private void UpdateSourcePhysicalDeviceCollection()
        {
            if (CurrentSourcePhysicalDevice == null || CurrentSourcePhysicalDevice.Value == null)
                return;
            
            // Rebuilds the list in engine order from drives with a non-empty model, and reselects
            // the item whose id matches the previous source.
            string curDeviceId = CurrentSourcePhysicalDevice.Value.GetId();

            var devices = BaseApp.daemonEngine.GetDeviceManager().GetPhysicalDevices();
            var count = devices.GetCount();

            SourcePhysicalDevicesCollection.Clear();

            ViewModelItemIPhysicalDevice viewModelCurrentSourceDevice = null;

            for (var i = 0; i < count; i++)
            {
                var device = devices.GetItem(i);
                EngineLib.IDeviceInfo info = device.GetDeviceInfo(0);
                
                if (info.GetModel() != "")
                {
                    var deviceItem = new ViewModelItemIPhysicalDevice(EngineHelper.GetPhysicalDeviceName(device), device);
                    SourcePhysicalDevicesCollection.Add(deviceItem);

                    if (deviceItem.Value.GetId() == curDeviceId)
                        viewModelCurrentSourceDevice = deviceItem;
                }
            }

            // Null when the previous drive is no longer listed, so the next device-change event
            // falls back to RefreshAllDevices.
            CurrentSourcePhysicalDevice = viewModelCurrentSourceDevice;
            OnPropertyChanged(nameof(SourcePhysicalDevices));
        }

        public string ImagePath
        {
            get => imagePath;
            set
            {
                // The equality test sees the raw value, but the stored value is the result of
                // EngineHelper.GetUniqueFileName, so reading ImagePath back may differ from what
                // was assigned.
                if (value == imagePath)
                    return;
                imagePath = value;
                imagePath = EngineHelper.GetUniqueFileName(imagePath);
                OnPropertyChanged(nameof(ImagePath));
                OnPropertyChanged(nameof(NextIsEnabled));
            }
        }

        private void CreateSourcePhysicalDevices()
        {
            var deviceManager = BaseApp.daemonEngine.GetDeviceManager();
            if (deviceManager == null)
                return;
            // Set by RefreshAllDevices when a real source was selected.
            if (bForceRefresh)
                deviceManager.RefreshDevices(1);

            var devices = deviceManager.GetPhysicalDevices();
            var devicesCount = devices.GetCount();
            for (var i = 0; i < devicesCount; i++)
            {
                var device = devices.GetItem(i);
                EngineLib.IDeviceInfo info = device.GetDeviceInfo(0);
                info.GetDeviceWriteFormats();
                if (info.GetModel() != "")
                    SourcePhysicalDevicesCollection.Add(new ViewModelItemIPhysicalDevice(EngineHelper.GetPhysicalDeviceName(device), device));
            }
            // Sorting by DisplayName builds a new collection that replaces the field; the first
            // sorted drive then becomes the source.
            SourcePhysicalDevicesCollection = new ObservableCollection<ViewModelItemIPhysicalDevice>(
                    SourcePhysicalDevicesCollection.OrderBy(device => device.DisplayName));

            if (SourcePhysicalDevicesCollection.Count != 0)
            {
                CurrentSourcePhysicalDevice = SourcePhysicalDevicesCollection[0];
            }
            else
            {
                // With no drive found, a placeholder with text id 8324 is added and selected, and
                // the localized text of that id is written to CurrentDiscType.
                var discType = Localization.GetString(8324);
                SourcePhysicalDevicesCollection.Add(new ViewModelItemIPhysicalDevice(8324, null));
                CurrentSourcePhysicalDevice = SourcePhysicalDevicesCollection.ElementAt(0);
                CurrentDiscType = discType;
            }
        }

        public string CurrentSourceDiscType
        {
            get => _currentSourceDiscType;
            set
            {
                if (_currentSourceDiscType == value)
                    return;
                _currentSourceDiscType = value;
                OnPropertyChanged(nameof(CurrentSourceDiscType));
                // Announcing these again makes views rerun their getters, which may reset
                // CopyOnFly and Finalize.
                OnPropertyChanged(nameof(CopyOnFlyEnabled));
                OnPropertyChanged(nameof(FinalizeEnabled));
            }
        }

        /// <summary>
        /// A target disc change re-evaluates the same derived properties as a source change, plus
        /// SpeedEnabled.
        /// </summary>
        public override void OnCurrentDiscTypeChanged()
        {
            OnPropertyChanged(nameof(SpeedEnabled));
            OnPropertyChanged(nameof(CopyOnFlyEnabled));
            OnPropertyChanged(nameof(FinalizeEnabled));
        }

        public override void Refresh()
        {
            // Resets the source list to the placeholder and restarts the timed scan.
            RefreshAllDevices();
        }

        private string _currentSourceDiscType;
        private string imagePath;
        private IDiskCopyParameters discCopyParameters;
        private DispatcherTimer timer;
        private int copyOnFly;
        private int clearOnFinish;
        /// <summary>
        /// Holds ClearOnFinish while CopyOnFly is 1, so the value can be restored when CopyOnFly
        /// changes to another value.
        /// </summary>
        private int prevClearOnFinish;
        private string _numberOfCopies = "1";
        private RelayCommand _browse;
    }
}
