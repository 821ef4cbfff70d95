/*
 * Holds the options of a disc image mount. These are the drive kind, mapped to an emulation type,
 * an optional empty folder to mount into, a DVD region and autoplay. The drive letter and its list
 * are not stored here. They are read and written through LinkedViewModelVM cast to
 * AdvancedMountVM, so that link must be set before CurrentDrive, DrivesCollection or
 * RefreshDevices is used. CanMoveToNextPage checks only the folder and then defers to the base
 * page. SetInitialValues restores the same defaults the constructor and field initializers give.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Base;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using ElriNex;
using JalraLia.NET.Common.Utils;

namespace ObneVik.ViewModel.Wizards.Pages
{
    /// <summary>
    /// Options of a disc image mount: the kind of drive emulated, its letter (shared with the
    /// linked AdvancedMountVM), a folder to mount into, the DVD region and autoplay.
    /// </summary>
    internal class AdvancedMountEmuTypeVM : DTWizardPageBaseVM
    {
        private bool _isVirtualDriveMode = true;
        private string _mountFolderPath;
        private ViewModelItem<int> _currentRegion;
        private bool _isAutoInsert;
        private bool _isRefreshing;

        public AdvancedMountEmuTypeVM(DTWizardBase wizard)
            : base(wizard)
        {
            // Region 0 leaves the drive's region as it is.
            RegionsCollection = new ObservableCollection<ViewModelItem<int>>(
                Enumerable.Range(0, 9).Select(region => new ViewModelItem<int>(region == 0 ? "-" : region.ToString(), region)));
            // The default is the first item, region 0, which SetInitialValues restores as well.
            _currentRegion = RegionsCollection[0];
        }

        /// <summary>
        /// A virtual (standard) drive; false emulates a physical (IDE) drive.
        /// </summary>
        public bool IsVirtualDriveMode
        {
            get { return _isVirtualDriveMode; }
            set
            {
                // SetProperty returns false for an unchanged value, so no notification is raised
                // then. IsPhysicalDriveMode is derived from this field and must be notified with
                // it.
                if (!SetProperty(ref _isVirtualDriveMode, value, "IsVirtualDriveMode")) return;
                OnPropertyChanged("IsPhysicalDriveMode");
            }
        }

        public bool IsPhysicalDriveMode
        {
            get { return !IsVirtualDriveMode; }
            // Setting it to true stores false in IsVirtualDriveMode, which raises both
            // notifications.
            set { IsVirtualDriveMode = !value; }
        }

        public TDeviceEmulationType EmulationType
        {
            // Example: virtual mode true gives etStandard, and false gives etIDE.
            get { return IsVirtualDriveMode ? TDeviceEmulationType.etStandard : TDeviceEmulationType.etIDE; }
        }

        /// <summary>
        /// Empty: no folder, the image is mounted on the drive letter only.
        /// </summary>
        public string MountFolderPath
        {
            get { return _mountFolderPath; }
            // The folder feeds the validation, so NextIsEnabled is re-announced.
            set { if (SetProperty(ref _mountFolderPath, value, "MountFolderPath")) OnPropertyChanged("NextIsEnabled"); }
        }

        public ObservableCollection<ViewModelItem<int>> RegionsCollection { get; private set; }

        public ViewModelItem<int> CurrentRegion
        {
            get { return _currentRegion; }
            set { SetProperty(ref _currentRegion, value, "CurrentRegion"); }
        }

        public bool IsAutoInsert
        {
            get { return _isAutoInsert; }
            set { SetProperty(ref _isAutoInsert, value, "IsAutoInsert"); }
        }

        public bool IsRefreshing
        {
            get { return _isRefreshing; }
            set { SetProperty(ref _isRefreshing, value, "IsRefreshing"); }
        }

        /// <summary>
        /// The drive letter lives on the linked AdvancedMountVM, shared with the VHD page.
        /// </summary>
        public ViewModelItem<string> CurrentDrive
        {
            // The link must be an AdvancedMountVM. A null link throws NullReferenceException, and
            // any other type makes the cast throw.
            get { return ((AdvancedMountVM)LinkedViewModelVM).CurrentDrive; }
            set
            {
                // An equal value returns early, without writing or notifying.
                if (((AdvancedMountVM)LinkedViewModelVM).CurrentDrive == value) return;
                ((AdvancedMountVM)LinkedViewModelVM).CurrentDrive = value;
                OnPropertyChanged("CurrentDrive");
            }
        }

        public ObservableCollection<ViewModelItem<string>> DrivesCollection
        {
            get { return ((AdvancedMountVM)LinkedViewModelVM).DrivesCollection; }
        }

        /// <summary>
        /// Has the engine rescan its devices, then offers the letters free now.
        /// </summary>
        public void RefreshDevices()
        {
            // The finally block refills the letters, re-announces them and clears IsRefreshing
            // even when the engine call throws. The exception still reaches the caller, because
            // there is no catch.
            try
            {
                EngineHelper.DaemonEngine.GetDeviceManager().RefreshDevices(1);
            }
            finally
            {
                ((AdvancedMountVM)LinkedViewModelVM).FillDriveLetters();
                // FillDriveLetters changes the lists on the linked page, and this page's bindings
                // read through the link, so they are told to read again.
                OnPropertyChanged("DrivesCollection");
                OnPropertyChanged("CurrentDrive");
                IsRefreshing = false;
            }
        }

        /// <summary>
        /// A folder to mount into must exist and be empty.
        /// </summary>
        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            if (resetErrorState)
                ResetErrorState();

            // Null, empty or whitespace means no folder, and the check is skipped.
            if (!string.IsNullOrWhiteSpace(MountFolderPath))
            {
                try
                {
                    // A failed path validation (a non-null result) and a folder with any entry
                    // give the same error. The || means enumeration runs only on a path that
                    // passed.
                    if (Validators.ValidateExistingDirectoryPath(MountFolderPath) != null
                        || Directory.EnumerateFileSystemEntries(MountFolderPath).Any())
                    {
                        ErrorText.TranslationId = (int)TranslationContainer.DTTranslationString.MountingVHD_NonEmptyFolderSelected;
                        ErrorDescription.TranslationId = (int)TranslationContainer.DTTranslationString.MountingVHD_FolderToMountShouldBeEmpty;
                        ErrorMessageImage = MessageBoxImage.Exclamation;
                        return false;
                    }
                }
                catch (Exception)
                {
                    // Any exception from the validation or the enumeration, such as denied access,
                    // is reported as a locked folder.
                    ErrorText.TranslationId = (int)TranslationContainer.DTTranslationString.Error;
                    ErrorDescription.TranslationId = (int)TranslationContainer.DTTranslationString.FolderToMountIsLocked;
                    ErrorMessageImage = MessageBoxImage.Exclamation;
                    return false;
                }
            }

            // false is passed because the error state was already reset above. Resetting again
            // would not be needed.
            return base.CanMoveToNextPage(false, notifyLinkedModel);
        }

        public override void SetInitialValues()
        {
            base.SetInitialValues();
            // CurrentDrive is not reset here, because it belongs to the linked AdvancedMountVM.
            IsVirtualDriveMode = true;
            MountFolderPath = null;
            CurrentRegion = RegionsCollection[0];
            IsAutoInsert = false;
        }
    }
}
