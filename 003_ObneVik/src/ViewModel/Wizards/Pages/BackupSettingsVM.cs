/*
 * Holds a backup wizard's settings page: destination kind and path, run schedule and option flags,
 * turned into a period in minutes and start timestamps for the task. The schedule travels as
 * minutes: SetSchedule sets a mode flag from a period and GetPeriodInMinutes derives one back.
 * Static fields keep the last settings per target kind, network device or folder, across page
 * instances; SaveFieldStates writes them and LoadFieldStates restores them or falls back to
 * SetInitialValues. While shown, the page takes backup-creation callbacks from FileTransferHelper,
 * showing a wait dialog and, when creation ends, moving the main window to the backup list or
 * reporting the error.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using DotNetCommon.Enums;
using DotNetCommon.ViewModel.Base;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using JalraLia.NET.Common.Utils;
using JalraLia.NET.Common.Utils.Clases;
using JalraLia.NET.Common.Utils.ExtensionMethods;
using JalraLia.NET.Common.View.SecondaryWindows.DTMessageBox;
using JalraLia.NET.Common.View.SecondaryWindows.WaitDialog;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.DSEnums;
using DotNetCommon.Utils;
using DotNetCommon.Utils.FileTransfer;
using DotNetCommon;
using DotNetCommon.App;
using ObneVik.ViewModel.ImageCatalog;
using ObneVik.ViewModel.ImageCatalog.Items;
using ObneVik.ViewModel.ImageCatalog.Items.Base;
using ObneVik.MainWindow;

namespace ObneVik.ViewModel.Wizards.Pages
{
    /// <summary>
    /// Besides being a wizard page, it receives the backup-creation callbacks. The constructor
    /// attaches four handlers to shared events, and Dispose(true) is what detaches them again.
    /// </summary>
    public class BackupSettingsVM : DTWizardPageBaseVM, IDisposable, IFileTransferBackupTaskCreationEvents
    {
        #region Fields

        /// <summary>
        /// Destination kind flags. SetInitialValues picks the folder kind. The Vhd and Tc flags are
        /// restored only for folder targets, because the network-device saved group has no fields
        /// for them.
        /// </summary>
        private bool _isLocalOrNetworkFolderDestination;
        private string _destinationPath;
        private bool _isVhdDestination;
        private bool _isTcDestination;

        /// <summary>
        /// Schedule mode flags. Setting one never clears the others here: SetSchedule and
        /// LoadFieldStates only set a flag to true, and GetPeriodInMinutes, GetStartDateMillis and
        /// GetStartDateTime each test them in their own fixed order.
        /// </summary>
        private bool _isDaily;
        private bool _isWeekly;
        private bool _isEverySomething;
        private bool _isEachSelectedDay;
        private bool _isNever;
        private bool _isOnEvent;
        private bool _isMirrorDeletion;
        private bool _isAlwaysExecute;
        private bool _isOverwriteChangedFiles;
        private bool _isSetEmailNotifications;
        private bool _isStartTaskAfterSave;
        private bool _isStartOnlyWhenCharging;
        private bool _doNotResendIfRemovedFromDestination;
        private bool _removeFromSourceAfterTransfer;
        private bool _doNotShowNotificationsOnPC;
        /// <summary>
        /// Starts at Monday and is reset by SetInitialValues, but it is left out of SaveFieldStates
        /// and LoadFieldStates, so it is not carried between instances.
        /// </summary>
        private BitMask _selectedDays = BitMask.Monday;
        private DateTime _startDate;
        private DateTime _startTimeDaily;
        private DateTime _startTimeWeekly;

        /// <summary>
        /// Unit of the every-N schedule. It must be non-null whenever IsEverySomething is set,
        /// because GetPeriodInMinutes reads its Value.
        /// </summary>
        private ViewModelItem<ScheduleTimeUnits> _currentScheduleOnTimeUnit;

        private ObservableCollection<ViewModelItem<ScheduleTimeUnits>> _scheduleTimeUnitsCollection;

        /// <summary>
        /// The N of the every-N schedule, counted in the current unit; CanMoveToNextPage refuses 0
        /// while IsEverySomething is set.
        /// </summary>
        private long _scheduleTimeUnitValue;

        /// <summary>
        /// A NetworkBackupItem here blocks going back. After a task is created, null sends the
        /// wizard to its first page, and a non-null item only hides this page.
        /// </summary>
        private BaseBackupItem _editableBackupItem; // if register in progress

        // block static - it's need for consistent UI behavior
        private static bool saved_data;
        /// <summary>
        /// Folder-target group: written by SaveFieldStates when the target is not a network device,
        /// and read by LoadFieldStates only once saved_data is true. Being static, the values reach
        /// every later instance of this page.
        /// </summary>
        private static bool saved_IsLocalOrNetworkFolderDestination;
        private static bool saved_IsVhdDestination;
        private static bool saved_IsTcDestination;
        /// <summary>
        /// Period in minutes taken from GetPeriodInMinutes; LoadFieldStates turns it back into a
        /// mode flag through SetSchedule.
        /// </summary>
        private static long saved_Period;
        private static bool saved_IsOverwriteChangedFiles;
        private static bool saved_IsMirrorDeletion;
        private static bool saved_IsStartTaskAfterSave;
        private static bool saved_IsAlwaysExecute;
        private static bool saved_IsSetEmailNotifications;
        private static bool saved_IsStartOnlyWhenCharging;
        private static bool saved_DoNotResendIfRemovedFromDestination;
        private static bool saved_RemoveFromSourceAfterTransfer;
        private static bool saved_DoNotShowNotificationsOnPC;
        private static long saved_ScheduleTimeUnitValue;
        private static bool saved_IsOnEvent;
        /// <summary>
        /// The saved unit item belongs to the instance that saved it, so loading looks up the item
        /// with the same Value in the new instance's collection.
        /// </summary>
        private static ViewModelItem<ScheduleTimeUnits> saved_CurrentScheduleOnTimeUnit;

        /// <summary>
        /// Network-device group, kept apart from the folder group so each target kind restores its
        /// own choices. It has no Vhd or Tc fields, so those flags keep their current values when a
        /// network-device target is loaded.
        /// </summary>
        private static bool saved_mobile_data;
        private static bool saved_mobile_IsLocalOrNetworkFolderDestination;
        private static long saved_mobile_Period;
        private static bool saved_mobile_IsOverwriteChangedFiles;
        private static bool saved_mobile_IsMirrorDeletion;
        private static bool saved_mobile_IsStartTaskAfterSave;
        private static bool saved_mobile_IsAlwaysExecute;
        private static bool saved_mobile_IsSetEmailNotifications;
        private static bool saved_mobile_IsStartOnlyWhenCharging;
        private static bool saved_mobile_DoNotResendIfRemovedFromDestination;
        private static bool saved_mobile_RemoveFromSourceAfterTransfer;
        private static bool saved_mobile_DoNotShowNotificationsOnPC;
        private static long saved_mobile_ScheduleTimeUnitValue;
        private static bool saved_mobile_IsOnEvent;
        private static ViewModelItem<ScheduleTimeUnits> saved_mobile_CurrentScheduleOnTimeUnit;

        #endregion

        /// <summary>
        /// True only for a network-device target whose selected device is not IsIOSDevice; with no
        /// selected device, the null check counts it as not IsIOSDevice.
        /// </summary>
        public bool IsStartOnlyWhenChargingAvailable =>
                BackupTypeVM.IsNetworkDeviceTarget &&
                !(BackupTypeVM.SelectedNetworkDevice?.IsIOSDevice ?? false);

        /// <summary>
        /// Also raises PreviousIsEnabled, since CanMoveToPreviousPage reads this item's type.
        /// </summary>
        public BaseBackupItem EditableBackupItem
        {
            get => _editableBackupItem;
            set
            {
                if (SetProperty(ref _editableBackupItem, value))
                    OnPropertyChanged(nameof(PreviousIsEnabled));
            }
        }

        /// <summary>
        /// False while the page holds a task being edited: OnReopen then keeps its values.
        /// </summary>
        public bool ShouldResetToDefaults { get; set; } = true;

        /// <summary>
        /// Called when the type page is left forward: a network device and a folder target keep
        /// separate saved values, so those of the target now chosen are loaded.
        /// </summary>
        public void OnReopen()
        {
            // LoadFieldStates either restores the saved group for the current target or applies
            // SetInitialValues; it is skipped while a task is being edited, so the edited values
            // stay.
            if (ShouldResetToDefaults)
                LoadFieldStates();
            // Runs in both cases, so bindings pick up the visibility that depends on the chosen
            // target.
            OnDeviceTypeChanged();
        }

        #region GeneralFields

        /// <summary>
        /// Must be set before the page is used: IsNetworkDeviceTarget, LoadFieldStates,
        /// SaveFieldStates and the creation callbacks all read it without a null check.
        /// </summary>
        private BackupTypeVM _backupTypeVM;

        public BackupTypeVM BackupTypeVM
        {
            get => _backupTypeVM;
            set => SetProperty(ref _backupTypeVM, value);
        }

        /// <summary>
        /// Forwarded from BackupTypeVM, so it raises no change of its own; OnDeviceTypeChanged
        /// raises it.
        /// </summary>
        public bool IsNetworkDeviceTarget => BackupTypeVM.IsNetworkDeviceTarget;

        public bool IsSendEmailVisibility => !IsNetworkDeviceTarget;

        /// <summary>
        /// SetNextButtonText reads this flag, so the caption is refreshed with it, and
        /// NextIsEnabled is re-raised for the same reason.
        /// </summary>
        public bool IsLocalOrNetworkFolderDestination
        {
            get => _isLocalOrNetworkFolderDestination;
            set
            {
                var isPropertyChanged = SetProperty(ref _isLocalOrNetworkFolderDestination, value);
                if (isPropertyChanged)
                {
                    SetNextButtonText();
                    OnPropertyChanged(nameof(NextIsEnabled));
                }
            }
        }

        /// <summary>
        /// SetInitialValues and LoadFieldStates both clear it to null, so a path is never carried
        /// over. CanMoveToNextPage checks it only for folder destinations.
        /// </summary>
        public string DestinationPath
        {
            get => _destinationPath;
            set
            {
                var isPropertyChanged = SetProperty(ref _destinationPath, value);
                if (isPropertyChanged)
                    OnPropertyChanged(nameof(NextIsEnabled));
            }
        }

        public bool IsVhdDestination
        {
            get => _isVhdDestination;
            set
            {
                var isPropertyChanged = SetProperty(ref _isVhdDestination, value);
                if (isPropertyChanged)
                {
                    SetNextButtonText();
                    OnPropertyChanged(nameof(NextIsEnabled));
                }
            }
        }

        public bool IsTcDestination
        {
            get => _isTcDestination;
            set
            {
                var isPropertyChanged = SetProperty(ref _isTcDestination, value);
                if (isPropertyChanged)
                {
                    SetNextButtonText();
                    OnPropertyChanged(nameof(NextIsEnabled));
                }
            }
        }

        /// <summary>
        /// Each change re-raises IsAlwaysExecuteEnabled and NextIsEnabled; the start time for this
        /// mode comes from StartTimeDaily.
        /// </summary>
        public bool IsDaily
        {
            get => _isDaily;
            set
            {
                var isPropertyChanged = SetProperty(ref _isDaily, value);
                if (isPropertyChanged)
                {
                    OnPropertyChanged(nameof(IsAlwaysExecuteEnabled));
                    OnPropertyChanged(nameof(NextIsEnabled));
                }
            }
        }

        public bool IsWeekly
        {
            get => _isWeekly;
            set
            {
                var isPropertyChanged = SetProperty(ref _isWeekly, value);
                if (isPropertyChanged)
                {
                    OnPropertyChanged(nameof(IsAlwaysExecuteEnabled));
                    OnPropertyChanged(nameof(NextIsEnabled));
                }
            }
        }

        /// <summary>
        /// Has the same one-day period as daily in GetPeriodInMinutes; GetStartDateMillis starts it
        /// at today's local midnight.
        /// </summary>
        public bool IsEachSelectedDay
        {
            get => _isEachSelectedDay;
            set
            {
                var isPropertyChanged = SetProperty(ref _isEachSelectedDay, value);
                if (isPropertyChanged)
                    OnPropertyChanged(nameof(NextIsEnabled));
            }
        }

        public bool IsEverySomething
        {
            get => _isEverySomething;
            set
            {
                var isPropertyChanged = SetProperty(ref _isEverySomething, value);
                if (isPropertyChanged)
                {
                    OnPropertyChanged(nameof(IsAlwaysExecuteEnabled));
                    OnPropertyChanged(nameof(NextIsEnabled));
                }
            }
        }

        /// <summary>
        /// Turning the option on also clears IsAlwaysExecute, which IsAlwaysExecuteEnabled then
        /// reports as unavailable; turning it off leaves IsAlwaysExecute false.
        /// </summary>
        public bool IsNever
        {
            get => _isNever;
            set
            {
                var isPropertyChanged = SetProperty(ref _isNever, value);
                if (isPropertyChanged)
                {
                    if (value)
                        IsAlwaysExecute = false;
                    OnPropertyChanged(nameof(IsAlwaysExecuteEnabled));
                    OnPropertyChanged(nameof(NextIsEnabled));
                }
            }
        }
        /// <summary>
        /// Same rule as IsNever. StartEventType gives this flag priority over IsNever.
        /// </summary>
        public bool IsOnEvent
        {
            get => _isOnEvent;
            set
            {
                var isPropertyChanged = SetProperty(ref _isOnEvent, value);
                if (isPropertyChanged)
                {
                    if (value)
                        IsAlwaysExecute = false;
                    OnPropertyChanged(nameof(IsAlwaysExecuteEnabled));
                    OnPropertyChanged(nameof(NextIsEnabled));
                }
            }
        }

        /// <summary>
        /// Re-raises IsOverwriteChangedFiles because that getter reports true while mirroring is
        /// on. CanMoveToNextPage also requires an empty destination folder in this mode.
        /// </summary>
        public bool IsMirrorDeletion
        {
            get => _isMirrorDeletion;
            set
            {
                var isPropertyChanged = SetProperty(ref _isMirrorDeletion, value);
                if (isPropertyChanged)
                {
                    OnPropertyChanged(nameof(IsOverwriteChangedFiles));
                    OnPropertyChanged(nameof(NextIsEnabled));
                }
            }
        }

        public bool IsAlwaysExecute
        {
            get => _isAlwaysExecute;
            set => SetProperty(ref _isAlwaysExecute, value);
        }

        /// <summary>
        /// Example: IsNever true and IsOnEvent false give false; both false give true.
        /// </summary>
        public bool IsAlwaysExecuteEnabled => !IsNever && !IsOnEvent;

        /// <summary>
        /// While IsMirrorDeletion is on, the getter returns true whatever the field holds; the
        /// field keeps its own value, which shows again once mirroring is off. SaveFieldStates
        /// stores the getter's result, so a saved mirroring setup restores overwrite as true.
        /// </summary>
        public bool IsOverwriteChangedFiles
        {
            get
            {
                return IsMirrorDeletion ? true : _isOverwriteChangedFiles;
            }
            set => SetProperty(ref _isOverwriteChangedFiles, value);
        }

        /// <summary>
        /// Changes the Next caption, since SetNextButtonText keeps the default caption whenever
        /// notifications are on; CanMoveToNextPage then requires the mail agent to be enabled.
        /// </summary>
        public bool IsSetEmailNotifications
        {
            get => _isSetEmailNotifications;
            set
            {
                var isPropertyChanged = SetProperty(ref _isSetEmailNotifications, value);
                if (isPropertyChanged)
                {
                    OnPropertyChanged(nameof(NextIsEnabled));
                    SetNextButtonText();
                    if (value)
                    {
                        _ = IsMailAgentEnabledInPreferences;
                    }
                }
            }
        }

        /// <summary>
        /// Chooses between the two folder-target Next captions while notifications are off.
        /// </summary>
        public bool IsStartTaskAfterSave
        {
            get => _isStartTaskAfterSave;
            set
            {
                var isPropertyChanged = SetProperty(ref _isStartTaskAfterSave, value);
                if (isPropertyChanged)
                    SetNextButtonText();
            }
        }

        /// <summary>
        /// The value is saved and restored regardless of IsStartOnlyWhenChargingAvailable.
        /// </summary>
        public bool IsStartOnlyWhenCharging
        {
            get => _isStartOnlyWhenCharging;
            set => SetProperty(ref _isStartOnlyWhenCharging, value);
        }

        public bool DoNotResendIfRemovedFromDestination
        {
            get => _doNotResendIfRemovedFromDestination;
            set => SetProperty(ref _doNotResendIfRemovedFromDestination, value);
        }

        public bool RemoveFromSourceAfterTransfer
        {
            get => _removeFromSourceAfterTransfer;
            set => SetProperty(ref _removeFromSourceAfterTransfer, value);
        }

        /// <summary>
        /// False for folder targets. For a device with IsMobileDevice, true only when the wizard's
        /// source category is fsctContact or fsctSMS; a wizard that is not a BackupWizard, or a
        /// null category, counts as fsctContact. Any other network device gives true.
        /// OnSourceCategoryChanged re-raises it when the category changes.
        /// </summary>
        public bool IsRemoveFromSourceVisible
        {
            get
            {
                if (IsNetworkDeviceTarget == false)
                    return false;

                if (BackupTypeVM.SelectedNetworkDevice?.IsMobileDevice ?? false)
                {
                    var sourceCategoryType = (Wizard as BackupWizard)?.SourceCategoryType
                                             ?? FileTransfer.eFSCategory.fsctContact;

                    return sourceCategoryType == FileTransfer.eFSCategory.fsctContact
                           || sourceCategoryType == FileTransfer.eFSCategory.fsctSMS;
                }

                return true;
            }
        }

        public bool DoNotShowNotificationsOnPC
        {
            get => _doNotShowNotificationsOnPC;
            set => SetProperty(ref _doNotShowNotificationsOnPC, value);
        }

        /// <summary>
        /// Date part used by GetStartDateTime for every mode that is neither every-N nor daily;
        /// reset to now on each load.
        /// </summary>
        public DateTime StartDate
        {
            get => _startDate;
            set => SetProperty(ref _startDate, value);
        }

        /// <summary>
        /// Holds a full date and time, not only a time of day: GetStartDateMillis and
        /// GetStartTimeDaily both use its date as well.
        /// </summary>
        public DateTime StartTimeDaily
        {
            get => _startTimeDaily;
            set
            {
                var isPropertyChanged = SetProperty(ref _startTimeDaily, value);
                if (isPropertyChanged)
                    OnPropertyChanged(nameof(NextIsEnabled));
            }
        }

        public DateTime StartTimeWeekly
        {
            get => _startTimeWeekly;
            set
            {
                var isPropertyChanged = SetProperty(ref _startTimeWeekly, value);
                if (isPropertyChanged)
                    OnPropertyChanged(nameof(NextIsEnabled));
            }
        }

        /// <summary>
        /// Multiplied by the minutes of the current unit in GetPeriodInMinutes. SetSchedule writes
        /// it as a quotient: a period of 3 × MINUTES_IN_HOUR becomes 3 with the Hour unit.
        /// </summary>
        public long ScheduleTimeUnitValue
        {
            get => _scheduleTimeUnitValue;
            set
            {
                var isPropertyChanged = SetProperty(ref _scheduleTimeUnitValue, value);
                if (isPropertyChanged)
                    OnPropertyChanged(nameof(NextIsEnabled));
            }
        }

        public ViewModelItem<ScheduleTimeUnits> CurrentScheduleOnTimeUnit
        {
            get => _currentScheduleOnTimeUnit;
            set => SetProperty(ref _currentScheduleOnTimeUnit, value);
        }

        /// <summary>
        /// Built on first read. FillScheduleTimeUnitsCollection assigns through the setter and then
        /// adds items through this getter, which by then returns the new field, so the lazy path
        /// runs once.
        /// </summary>
        public ObservableCollection<ViewModelItem<ScheduleTimeUnits>> ScheduleTimeUnitsCollection
        {
            get
            {
                if (_scheduleTimeUnitsCollection == null)
                {
                    FillScheduleTimeUnitsCollection();
                }
                return _scheduleTimeUnitsCollection;
            }
            set
            {
                if (_scheduleTimeUnitsCollection == value)
                    return;
                _scheduleTimeUnitsCollection = value;
                OnPropertyChanged(nameof(ScheduleTimeUnitsCollection));
            }
        }

        /// <summary>
        /// CanMoveToNextPage applies the empty-folder rule for mirroring only while this is true;
        /// SetInitialValues sets it true.
        /// </summary>
        private bool _destinationPanelEnabled;

        public bool DestinationPanelEnabled
        {
            get => _destinationPanelEnabled;
            set
            {
                if (_destinationPanelEnabled == value)
                   return;
                _destinationPanelEnabled = value;
                OnPropertyChanged(nameof(DestinationPanelEnabled));
            }
        }

        /// <summary>
        /// IsOnEvent wins over IsNever; every other case, daily and weekly included, gives a
        /// time-period start.
        /// </summary>
        public ElriNex.EBackupStartEventType StartEventType => IsOnEvent
            ? ElriNex.EBackupStartEventType.eseEvent
            : (IsNever
                ? ElriNex.EBackupStartEventType.eseNever
                : ElriNex.EBackupStartEventType.eseTimePeriod);

        /// <summary>
        /// Queried anew on each read. The parameters start with the flag at 0, so when the call
        /// throws a COMException the result is false; a non-zero flag converts to true.
        /// </summary>
        private bool IsMailAgentEnabledInPreferences
        {
            get
            {
                ElriNex.TMailParameters mailParameters = new ElriNex.TMailParameters { bMailAgentEnabled = 0 };
                try
                {
                    DotNetCommon.App.BaseDSServiceApp.dsBusService.MailManager.GetMailParameters(out mailParameters);
                }
                catch (COMException)
                {
                    //  If E_FAIL: Mail Agent is not running. We can ignore this exception
                }
                return Convert.ToBoolean(mailParameters.bMailAgentEnabled);
            }
        }

        // в опции Each day of selected day of week
        public ObservableCollection<Localizable> DayNames
        {
            // Builds a new collection on each read from one localized comma-separated string.
            // Exactly seven parts are used in their order; any other count falls back to
            // two-letter names starting with Monday. OnLanguageChanged re-raises this property so
            // bindings read it again.
            get
            {
                ObservableCollection<Localizable> dayNames = new ObservableCollection<Localizable>();
                string[] translatedNames = DTLocalization.GetString(3542).Split(',');
                if (translatedNames.Length != 7)
                {
                    dayNames.Add(new Localizable("Mo"));
                    dayNames.Add(new Localizable("Tu"));
                    dayNames.Add(new Localizable("We"));
                    dayNames.Add(new Localizable("Th"));
                    dayNames.Add(new Localizable("Fr"));
                    dayNames.Add(new Localizable("Sa"));
                    dayNames.Add(new Localizable("Su"));
                }
                else
                {
                    foreach (string name in translatedNames)
                        dayNames.Add(new Localizable(name));
                }
                return dayNames;
            }
        }

        /// <summary>
        /// Bit flags of the weekdays chosen for the each-selected-day option.
        /// </summary>
        public BitMask SelectedDays
        {
            get => _selectedDays;
            set => SetProperty(ref _selectedDays, value);
        }

        /// <summary>
        /// Raises the four properties that depend on the chosen target; runs from OnReopen and on
        /// OnBackupSourceDeviceChanged.
        /// </summary>
        void OnDeviceTypeChanged()
        {
            OnPropertyChanged(nameof(IsStartOnlyWhenChargingAvailable));
            OnPropertyChanged(nameof(IsNetworkDeviceTarget));
            OnPropertyChanged(nameof(IsSendEmailVisibility));
            OnPropertyChanged(nameof(IsRemoveFromSourceVisible));
        }

        #endregion

        private ICommand _browseDestinationPath;

        /// <summary>
        /// Created on first read and reused afterwards.
        /// </summary>
        public ICommand BrowseDestinationPathCommand =>
            _browseDestinationPath ?? (_browseDestinationPath = new RelayCommand(BrowseDestinationPath));

        /// <summary>
        /// A changed choice is taken only if it is a folder the user has access rights to. A
        /// cancelled or empty choice and a refused folder keep the old path.
        /// </summary>
        private void BrowseDestinationPath()
        {
            string oldPath = DestinationPath;
            string dirPath = DSUtils.BrowseFolder(DestinationPath);
            if (!Equals(dirPath, oldPath))
            {
                if (!String.IsNullOrWhiteSpace(dirPath) && DSUtils.CheckUserAccessRights(dirPath))
                {
                    DestinationPath = dirPath;
                }
            }
        }

        #region cctor

        /// <summary>
        /// Attaches four handlers to shared events; Dispose(true) detaches the same four. The
        /// FileTransferHelper registration is made separately, in OnShowPage.
        /// </summary>
        public BackupSettingsVM(DTWizardBase wizard) : base(wizard)
        {
            EventAggregator.OnEmailChanged += OnEmailChanged;
            EventAggregator.OnBackupSourceDeviceChanged += OnDeviceTypeChanged;
            TranslationManager.Instance.LanguageChanged += OnLanguageChanged;
            EventAggregator.OnBackupSourceCategoryChanged += OnSourceCategoryChanged;
        }

        /// <summary>
        /// Mail settings take part in NextIsEnabled, so a change re-evaluates it.
        /// </summary>
        void OnEmailChanged() => OnPropertyChanged(nameof(NextIsEnabled));
        void OnLanguageChanged(object sender, EventArgs args) => OnPropertyChanged(nameof(DayNames));
        void OnSourceCategoryChanged() => OnPropertyChanged(nameof(IsRemoveFromSourceVisible));

        // To detect redundant calls
        private bool disposed = false;

        // Public implementation of Dispose pattern callable by consumers.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Protected implementation of Dispose pattern.
        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls do nothing. Only the managed path removes the callback registration
            // and the handlers on shared events; the finalizer just marks the object disposed.
            if (disposed)
                return;
            // The managed path also removes the FileTransferHelper registration, covering a page
            // disposed while still shown.
            if (disposing)
            {
                FileTransferHelper.Instance.RemoveBackupEventHandler(this);
                EventAggregator.OnEmailChanged -= OnEmailChanged;
                EventAggregator.OnBackupSourceDeviceChanged -= OnDeviceTypeChanged;
                TranslationManager.Instance.LanguageChanged -= OnLanguageChanged;
                EventAggregator.OnBackupSourceCategoryChanged -= OnSourceCategoryChanged;
            }
            disposed = true;
        }

        /// <summary>
        /// Runs Dispose(false), which touches no other object.
        /// </summary>
        ~BackupSettingsVM()
        {
            Dispose(false);
        }

        #endregion

        #region Page Loaded & Unloaded

        public override void OnShowPage()
        {
            base.OnShowPage();
            // Registers for the backup-creation callbacks only while the page is shown; OnHidePage
            // removes the registration.
            FileTransferHelper.Instance.AddBackupEventHandler(this);
        }

        public override void OnHidePage()
        {
            base.OnHidePage();
            FileTransferHelper.Instance.RemoveBackupEventHandler(this);
            // Also closes a wait dialog that OnBackupCreationInitStarted may have left open.
            WaitDialog.TryCloseWaitDialog();
        }

        #endregion

        #region ValidationPageMethods

        // проверяем валидность местоположения папки назначения для Network, для USB не проверяем
        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            // Folder checks run first, then the every-N count, then mail, and only then the base
            // checks; each failure sets ErrorText and returns before base.CanMoveToNextPage is
            // reached.
            if (IsLocalOrNetworkFolderDestination)
            {
                if (!WizardPageValidations.IsDirectoryPathParamsValidAndExists(this, false, DestinationPath))
                    return false;

                if (Wizard is BackupWizard backupWizard)
                {
                    // The source and destination rules apply only when the target is not a network
                    // device. Equality with SourcePath uses string ==, so it is exact and
                    // case-sensitive.
                    if (!BackupTypeVM.IsNetworkDeviceTarget)
                    {
                        // недопустимо выбирать родительскую папку для папки-источника
                        if (DestinationPath.IsSubPathOf(backupWizard.SourcePath) || backupWizard.SourcePath == DestinationPath)
                        {
                            ErrorText.TranslationId = 6101;
                            ErrorMessageImage = MessageBoxImage.Error;
                            return false;
                        }

                        // для режима Mirror Deletion папка назначения должна быть пустой
                        if (IsMirrorDeletion && DestinationPanelEnabled &&
                            Directory.EnumerateFileSystemEntries(DestinationPath).Any())
                        {
                            ErrorText.TranslationId = 6572;
                            ErrorMessageImage = MessageBoxImage.Error;
                            return false;
                        }
                    }
                }
            }

            if (IsEverySomething)
            {
                if (ScheduleTimeUnitValue == 0)
                {
                    ErrorText.TranslationId = 6559;
                    ErrorMessageImage = MessageBoxImage.Error;
                    return false;
                }
            }

            if (IsSetEmailNotifications)
            {
                if (!IsMailAgentEnabledInPreferences)
                {
                    ErrorText.TranslationId = 6096;
                    ErrorMessageImage = MessageBoxImage.Error;
                    return false;
                }
            }

            var moveNextPage = base.CanMoveToNextPage(resetErrorState, notifyLinkedModel);

            // After the checks pass the page still moves on; these messages are information only.
            // When both apply, the simultaneous-task notice is assigned last and replaces the
            // event notice.
            if (moveNextPage)
            {
                if (IsOnEvent)
                {
                    ErrorText.TranslationId = 6272;
                    ErrorDescription.TranslationId = 6273;
                    ErrorMessageImage = MessageBoxImage.Information;
                }
                if (ShowWarningForSimultaneousTask())
                {
                    ErrorText.TranslationId = 6270;
                    ErrorDescription.TranslationId = 6271;
                    ErrorMessageImage = MessageBoxImage.Information;
                }
            }
            return moveNextPage;
        }

        public override bool CanMoveToPreviousPage()
        {
            // Going back is blocked while a NetworkBackupItem is being edited.
            return (EditableBackupItem is NetworkBackupItem) ? false : base.CanMoveToPreviousPage();
        }

        /// <summary>
        /// Warns when a daily or weekly start lies within 30 minutes of a stored BackupItem's
        /// start, compared as time of day in minutes. The task with the wizard's own GUID is
        /// skipped, and a null list gives false. Example: 10:00 against 10:25 is 25 apart and
        /// warns; 23:50 against 00:10 is |10 − 1430| = 1420 apart and does not.
        /// </summary>
        private bool ShowWarningForSimultaneousTask()
        {
            if (IsDaily || IsWeekly)
            {
                if (Wizard is BackupWizard backupWizard)
                {
                    TimeSpan thisStartTime = IsDaily ? StartTimeDaily.TimeOfDay : StartTimeWeekly.TimeOfDay;

                    var taskUUID = backupWizard.TaskGUID();

                    var backupTasksList = backupWizard.BackupTasks();
                    if (backupTasksList == null)
                        return false;

                    foreach (var task in backupTasksList)
                        if (task is BackupItem)
                        {
                            var taskParameters = ((BackupItem)task).BackupTaskParameters;

                            if (taskUUID != null && task.GUID.CompareTo(taskUUID) == 0)
                                continue;

                            TimeSpan storedStartTime = taskParameters.startDate.TimeOfDay;
                            var minutesApart = Math.Abs(storedStartTime.TotalMinutes - thisStartTime.TotalMinutes);

                            if (minutesApart <= 30)
                            {
                                return true;
                            }
                        }
                }
            }
            return false;
        }

        // проверяем наличие прав к папке назнчения для Network & USB 
        public override bool MoveNextPageCommandExecute()
        {
            // Rights are checked again when Next is executed, after CanMoveToNextPage has approved
            // the path.
            if (IsLocalOrNetworkFolderDestination)
            {
                if (!DSUtils.CheckUserAccessRights(DestinationPath))
                    return false;
            }
            return base.MoveNextPageCommandExecute();
        }

        #endregion
        #region INITIALIZE

        // в этой ВМ NEXT поменяет смысл в зависимости от того Job. Page Finish или не Page Finish
        public override void SetNextButtonText()
        {
            // 8459 is the default; only a folder destination without email notifications gets
            // another caption, 5081 when the task starts after saving and 10329 otherwise.
            NextButtonText.TranslationId = 8459;

            if (IsLocalOrNetworkFolderDestination)
            {
                if (!IsSetEmailNotifications
                    && !IsStartTaskAfterSave)
                    NextButtonText.TranslationId = 10329;
                else if (!IsSetEmailNotifications
                         && IsStartTaskAfterSave)
                    NextButtonText.TranslationId = 5081;
            }
        }


        // вызывается при предыдущем сеттинге этой страницы
        public override void SetInitialValues()
        {
            // Defaults for a fresh page. DestinationPath is cleared so each task chooses its own
            // folder, and the unit defaults to the first collection entry, Minute. Among the mode
            // flags only IsEverySomething is cleared before SetSchedule sets IsDaily.
            base.SetInitialValues();

            ScheduleTimeUnitValue = 1;

            StartTimeDaily = DateTime.Now;
            StartTimeWeekly = DateTime.Now;
            StartDate = DateTime.Now;

            SelectedDays = BitMask.Monday;

            IsEverySomething = false;

            IsLocalOrNetworkFolderDestination = true;

            DestinationPanelEnabled = true;
            IsOverwriteChangedFiles = true;
            IsMirrorDeletion = false;
            IsStartTaskAfterSave = true;
            IsStartOnlyWhenCharging = false;
            DoNotResendIfRemovedFromDestination = false;
            RemoveFromSourceAfterTransfer = false;
            DoNotShowNotificationsOnPC = false;

            IsAlwaysExecute = true;
            IsSetEmailNotifications = false;
            CurrentScheduleOnTimeUnit = ScheduleTimeUnitsCollection.FirstOrDefault();

            DestinationPath = null; 

            // Runs last; a period of one day selects the daily option.
            SetSchedule(TaskScheduleConstants.MINUTES_IN_DAY);
        }



        // вызывается при последующих сеттингах этой страницы - тут все сохраняем в static и восстановливаем на первоначальный сеттинг   
        protected override void LoadFieldStates()
        {
            // Start times and date are reset to now before the saved group is chosen, so they are
            // never restored.
            base.LoadFieldStates();

            StartTimeDaily = DateTime.Now;
            StartTimeWeekly = DateTime.Now;
            StartDate = DateTime.Now;

            // The group is picked by the current target; a group that has never been saved falls
            // back to SetInitialValues, and the method returns without reading the static fields.
            if (BackupTypeVM.IsNetworkDeviceTarget)
            {
                if (!saved_mobile_data)
                {
                    SetInitialValues();
                    return;
                }
                IsLocalOrNetworkFolderDestination = saved_mobile_IsLocalOrNetworkFolderDestination;

                DestinationPath = null;
                // SetSchedule sets the mode first; the unit and count restored below then
                // overwrite what it chose, so the every-N fields show their saved values even when
                // the saved mode was daily. Example: a saved period of MINUTES_IN_DAY sets
                // IsDaily, and the unit and count come from their own saved fields.
                SetSchedule(saved_mobile_Period);

                IsOverwriteChangedFiles = saved_mobile_IsOverwriteChangedFiles;
                IsMirrorDeletion = saved_mobile_IsMirrorDeletion;
                IsStartTaskAfterSave = saved_mobile_IsStartTaskAfterSave;
                IsAlwaysExecute = saved_mobile_IsAlwaysExecute;
                IsSetEmailNotifications = saved_mobile_IsSetEmailNotifications;
                IsStartOnlyWhenCharging = saved_mobile_IsStartOnlyWhenCharging;
                DoNotResendIfRemovedFromDestination = saved_mobile_DoNotResendIfRemovedFromDestination;
                RemoveFromSourceAfterTransfer = saved_mobile_RemoveFromSourceAfterTransfer;
                DoNotShowNotificationsOnPC = saved_mobile_DoNotShowNotificationsOnPC;

                // A null saved item matches no entry, leaving the current unit null.
                CurrentScheduleOnTimeUnit = ScheduleTimeUnitsCollection.FirstOrDefault(item => item.Value == saved_mobile_CurrentScheduleOnTimeUnit?.Value);
                ScheduleTimeUnitValue = saved_mobile_ScheduleTimeUnitValue;

                // IsOnEvent is only ever set to true here; a false saved value leaves the current
                // value unchanged.
                if (saved_mobile_IsOnEvent)
                    IsOnEvent = true;
            }
            else
            {
                if (!saved_data)
                {
                    SetInitialValues();
                    return;
                }

                IsLocalOrNetworkFolderDestination = saved_IsLocalOrNetworkFolderDestination;

                IsVhdDestination = saved_IsVhdDestination;
                IsTcDestination = saved_IsTcDestination;

                DestinationPath = null;
                SetSchedule(saved_Period);

                IsOverwriteChangedFiles = saved_IsOverwriteChangedFiles;
                IsMirrorDeletion = saved_IsMirrorDeletion;
                IsStartTaskAfterSave = saved_IsStartTaskAfterSave;
                IsAlwaysExecute = saved_IsAlwaysExecute;
                IsSetEmailNotifications = saved_IsSetEmailNotifications;
                IsStartOnlyWhenCharging = saved_IsStartOnlyWhenCharging;
                DoNotResendIfRemovedFromDestination = saved_DoNotResendIfRemovedFromDestination;
                RemoveFromSourceAfterTransfer = saved_RemoveFromSourceAfterTransfer;
                DoNotShowNotificationsOnPC = saved_DoNotShowNotificationsOnPC;

                CurrentScheduleOnTimeUnit = ScheduleTimeUnitsCollection.FirstOrDefault(item => item.Value == saved_CurrentScheduleOnTimeUnit?.Value);
                ScheduleTimeUnitValue = saved_ScheduleTimeUnitValue;

                if (saved_IsOnEvent)
                    IsOnEvent = true;
            }
        }

        // сохраним все, что пригодится при последующих создания новой задачи
        public override void SaveFieldStates()
        {
            // The group written depends on the target at the time of saving, and it is marked
            // filled so later loads use it. The period is stored as minutes from
            // GetPeriodInMinutes.
            base.SaveFieldStates();
            if (BackupTypeVM.IsNetworkDeviceTarget)
            {
                saved_mobile_data = true;
                saved_mobile_IsLocalOrNetworkFolderDestination = IsLocalOrNetworkFolderDestination;
                saved_mobile_Period = GetPeriodInMinutes();
                saved_mobile_IsOverwriteChangedFiles = IsOverwriteChangedFiles;
                saved_mobile_IsMirrorDeletion = IsMirrorDeletion;
                saved_mobile_IsStartTaskAfterSave = IsStartTaskAfterSave;
                saved_mobile_IsAlwaysExecute = IsAlwaysExecute;
                saved_mobile_IsSetEmailNotifications = IsSetEmailNotifications;
                saved_mobile_IsStartOnlyWhenCharging = IsStartOnlyWhenCharging;
                saved_mobile_DoNotResendIfRemovedFromDestination = DoNotResendIfRemovedFromDestination;
                saved_mobile_RemoveFromSourceAfterTransfer = RemoveFromSourceAfterTransfer;
                saved_mobile_DoNotShowNotificationsOnPC = DoNotShowNotificationsOnPC;
                saved_mobile_CurrentScheduleOnTimeUnit = CurrentScheduleOnTimeUnit;
                saved_mobile_ScheduleTimeUnitValue = ScheduleTimeUnitValue;
                saved_mobile_IsOnEvent = IsOnEvent;
            }
            else
            {
                saved_data = true;
                saved_IsLocalOrNetworkFolderDestination = IsLocalOrNetworkFolderDestination;
                saved_IsVhdDestination = IsVhdDestination;
                saved_IsTcDestination = IsTcDestination;
                saved_Period = GetPeriodInMinutes();
                saved_IsOverwriteChangedFiles = IsOverwriteChangedFiles;
                saved_IsMirrorDeletion = IsMirrorDeletion;
                saved_IsStartTaskAfterSave = IsStartTaskAfterSave;
                saved_IsAlwaysExecute = IsAlwaysExecute;
                saved_IsSetEmailNotifications = IsSetEmailNotifications;
                saved_IsStartOnlyWhenCharging = IsStartOnlyWhenCharging;
                saved_DoNotResendIfRemovedFromDestination = DoNotResendIfRemovedFromDestination;
                saved_RemoveFromSourceAfterTransfer = RemoveFromSourceAfterTransfer;
                saved_DoNotShowNotificationsOnPC = DoNotShowNotificationsOnPC;
                saved_CurrentScheduleOnTimeUnit = CurrentScheduleOnTimeUnit;
                saved_ScheduleTimeUnitValue = ScheduleTimeUnitValue;
                saved_IsOnEvent = IsOnEvent;
            }
        }

        #endregion

        /// <summary>
        /// Offers Minute, Hour and Day in that order, each with a localized caption id, and selects
        /// Minute as current.
        /// </summary>
        private void FillScheduleTimeUnitsCollection()
        {
            ScheduleTimeUnitsCollection = new ObservableCollection<ViewModelItem<ScheduleTimeUnits>>();
            ScheduleTimeUnitsCollection.Add(new ViewModelItem<ScheduleTimeUnits>
            (
               6149,
               ScheduleTimeUnits.Minute
            ));
            ScheduleTimeUnitsCollection.Add(new ViewModelItem<ScheduleTimeUnits>
            (
               6150,
               ScheduleTimeUnits.Hour
            ));
            ScheduleTimeUnitsCollection.Add(new ViewModelItem<ScheduleTimeUnits>
            (
               6151,
               ScheduleTimeUnits.Day
            ));

            CurrentScheduleOnTimeUnit = ScheduleTimeUnitsCollection.FirstOrDefault();
        }

        /// <summary>
        /// Flags are tested in this order, so IsNever wins. Daily and each-selected-day both give
        /// one day, weekly seven days; IsOnEvent or no flag gives 0, the same as never. Example:
        /// every-N with 2 and Day gives 2 × MINUTES_IN_DAY, which SetSchedule maps back to Day and
        /// 2, while 1 and Day gives MINUTES_IN_DAY and comes back as IsDaily.
        /// </summary>
        public long GetPeriodInMinutes()
        {
            if (IsNever)
                return 0;

            if (IsDaily || IsEachSelectedDay)
                return TaskScheduleConstants.MINUTES_IN_DAY;

            if (IsWeekly)
                return TaskScheduleConstants.MINUTES_IN_DAY * 7;

            if (IsEverySomething)
                switch (CurrentScheduleOnTimeUnit.Value)
                {
                    case ScheduleTimeUnits.Minute:
                        return ScheduleTimeUnitValue;
                    case ScheduleTimeUnits.Hour:
                        return ScheduleTimeUnitValue * TaskScheduleConstants.MINUTES_IN_HOUR;
                    case ScheduleTimeUnits.Day:
                        return ScheduleTimeUnitValue * TaskScheduleConstants.MINUTES_IN_DAY;
                    case ScheduleTimeUnits.Week:
                        return ScheduleTimeUnitValue * TaskScheduleConstants.MINUTES_IN_DAY * 7;
                    case ScheduleTimeUnits.Month:
                        return ScheduleTimeUnitValue * TaskScheduleConstants.MINUTES_IN_DAY * 30;
                }
            return 0;
        }

        /// <summary>
        /// Milliseconds from 1970-01-01 to the first start, taken from UTC values. Daily uses
        /// StartTimeDaily with its own date; each-selected-day uses today's local midnight; every-N
        /// uses now plus one period; any other mode, weekly included, uses now.
        /// </summary>
        public long GetStartDateMillis()
        {
            var zeroTime = new DateTime(1970, 1, 1);

            if (IsDaily)
            {
                var startTime = StartTimeDaily;
                startTime = startTime.ToUniversalTime();

                return Convert.ToInt64((startTime - zeroTime).TotalMilliseconds);
            }
            else if (IsEachSelectedDay)
            {
                DateTime nowDate = DateTime.Now.Date;
                nowDate = nowDate.ToUniversalTime();

                return Convert.ToInt64((nowDate - zeroTime).TotalMilliseconds);
            }
            else if (IsEverySomething)
            {
                var nowDate = DateTime.Now;
                nowDate = nowDate.ToUniversalTime();
                nowDate = nowDate.AddMinutes(GetPeriodInMinutes());

                return Convert.ToInt64((nowDate - zeroTime).TotalMilliseconds);
            }
            else
            {
                var nowDate = DateTime.Now;
                nowDate = nowDate.ToUniversalTime();

                return Convert.ToInt64((nowDate - zeroTime).TotalMilliseconds);
            }
        }

        /// <summary>
        /// Every-N gives now moved forward by one period; daily passes DateTime.Now and
        /// StartTimeDaily to DSUtils.MergeDateTime; every other mode passes StartDate and
        /// StartTimeWeekly to it.
        /// </summary>
        public DateTime GetStartDateTime()
        {
            Tracer.TraceWrite("BackupSettingsVM.GetStartDateTime()", false);

            if (IsEverySomething)
            {
                return DSUtils.GetNowDateTimeMovedForward(GetPeriodInMinutes());
            }

            if (IsDaily)
            {
                return DSUtils.MergeDateTime(DateTime.Now, StartTimeDaily);
            }

            return DSUtils.MergeDateTime(StartDate, StartTimeWeekly);
        }

        /// <summary>
        /// Gives the daily start as milliseconds past midnight in UTC. Subtracting today's local
        /// midnight in UTC from the start in UTC gives the local time of day, and removing the
        /// local offset turns it to UTC. Example at UTC+2 with a start of 10:00 today: 08:00Z −
        /// 22:00Z the day before = 10 h, minus 2 h = 8 h, so 28,800,000. A StartTimeDaily on
        /// another date adds whole days.
        /// </summary>
        public long GetStartTimeDaily()
        {
            var localTime = DateTime.Now;
            var diffLocalUTC = localTime - DateTime.UtcNow;

            var utcStartTime = StartTimeDaily;
            utcStartTime = utcStartTime.ToUniversalTime();

            var diffStartTimeAndZero = utcStartTime - DateTime.Today.ToUniversalTime();

            diffStartTimeAndZero = diffStartTimeAndZero - diffLocalUTC;

            return Convert.ToInt64(diffStartTimeAndZero.TotalMilliseconds);
        }

        // используется при установках из retrieved Backup Task для задачи типа Persistent
        public void SetSchedule(long period)
        {
            // Turns a period in minutes into a mode: 0 is never, exactly one day is daily, exactly
            // seven days is weekly. Any other value is every-N with Day or else Hour when it
            // divides evenly, else Minute with the raw value. Example: 3 × MINUTES_IN_HOUR gives
            // Hour and 3. It only sets a flag to true and clears none.
            if (period == 0)
            {
                IsNever = true;
                return;
            }

            if (period == TaskScheduleConstants.MINUTES_IN_DAY)
            {
                IsDaily = true;
                return;
            }

            if (period == TaskScheduleConstants.MINUTES_IN_DAY * 7)
            {
                IsWeekly = true;
                return;
            }

            IsEverySomething = true;
            if ((period >= TaskScheduleConstants.MINUTES_IN_DAY)
                && (period % TaskScheduleConstants.MINUTES_IN_DAY == 0))
            {
                CurrentScheduleOnTimeUnit = ScheduleTimeUnitsCollection.FirstOrDefault(tu => tu.Value == ScheduleTimeUnits.Day);
                ScheduleTimeUnitValue = period / TaskScheduleConstants.MINUTES_IN_DAY;
                return;
            }

            if ((period >= TaskScheduleConstants.MINUTES_IN_HOUR)
                && (period % TaskScheduleConstants.MINUTES_IN_HOUR == 0))
            {
                CurrentScheduleOnTimeUnit = ScheduleTimeUnitsCollection.FirstOrDefault(tu => tu.Value == ScheduleTimeUnits.Hour);
                ScheduleTimeUnitValue = period / TaskScheduleConstants.MINUTES_IN_HOUR;
                return;
            }
            
            CurrentScheduleOnTimeUnit = ScheduleTimeUnitsCollection.FirstOrDefault(tu => tu.Value == ScheduleTimeUnits.Minute);
            ScheduleTimeUnitValue = period;
        }

        public void OnBackupCreationInitStarted(string devId)
        {
            // Ignores devices other than the selected one; the wait dialog then stays open until
            // creation finishes or initialisation fails.
            if (BackupTypeVM.SelectedNetworkDevice?.Device.Id != devId)
                return;

            WaitDialog.ShowDialogStatic();
        }

        public void OnBackupCreationInitFinished(string devId, string devName, int err)
        {
            // Checks no device id. On success it does nothing, leaving the wait dialog to
            // OnBackupTaskCreationFinished; on failure it closes the dialog and shows the error,
            // on the main dispatcher.
            ThreadHelper.ExecuteInMainDispatcher(() =>
            {
                var error = (FileTransfer.DTError) err;
                if (error != FileTransfer.DTError.DTERR_SUCCESS)
                {
                    WaitDialog.TryCloseWaitDialog();
                    DTMessageBox.Show(FileTransferHelper.GetErrorText(error, devName));
                }
            });
        }

        /// <summary>
        /// These empty handlers satisfy IFileTransferBackupTaskCreationEvents; this page does not
        /// react to them.
        /// </summary>
        public void OnBackupCategoriesGot(string devId, ElriNex.TFTCategoriesList catList, int err)
        {
        }

        public void OnBackupTaskCreationStarted(string devId, string devName)
        {
        }

        public void OnBackupTaskCreationFinished(string devId, int err)
        {
            // Closes the wait dialog and any folder browser before the device filter, so a task
            // finishing on another device also closes them. The rest runs only for the selected
            // device.
            ThreadHelper.ExecuteInMainDispatcher(() =>
            {
                WaitDialog.TryCloseWaitDialog();

                DSUtils.TryCloseFolderBrowserDialog();
            }, true);

            if (BackupTypeVM.SelectedNetworkDevice?.Device.Id != devId)
                return;


            ThreadHelper.ExecuteInMainDispatcher(() =>
            {
                FileTransfer.DTError error = (FileTransfer.DTError)err;

                if (error == FileTransfer.DTError.DTERR_SUCCESS)
                {
                    // On success the wizard is reported closed, callbacks are dropped and the main
                    // window moves to the backup task list; a new task returns the wizard to its
                    // first page, while an edited one only hides this page.
                    EventAggregator.FireWizardClosed(Wizard.WizardType.ToString());

                    FileTransferHelper.Instance.RemoveBackupEventHandler(this);

                    MainWindowViewModel.Instance.SetFirstMainPage();
                    MainWindowViewModel.Instance.HomeHost.Model.ShowBackupTasksCommand.Execute(null);
                    CatalogListViewModel.Instance.ShowBackupPage();

                    if (EditableBackupItem == null)
                        Wizard.CurrentPage = Wizard.FirstPage;
                    else
                        OnHidePage();
                }
                else
                {
                    // The title comes from the Error translation string; the device name in the
                    // text is null when no device is selected.
                    var warningTitle = new Localizable((int)TranslationContainer.DTTranslationString.Error).Value;
                    var errText = FileTransferHelper.GetErrorText(error,
                                   BackupTypeVM.SelectedNetworkDevice?.Device.Name);

                    // всегда спрашиваем сделать бэкап заново или нет в случае disconnected на Mirrors сканировании 
                    if (error == FileTransfer.DTError.EC_TIMEOUT)
                    {
                        var answer =
                                DTMessageBox.Show(
                                    Application.Current.MainWindow,
                                    errText, warningTitle,
                                    MessageBoxButton.YesNoCancel,
                                    MessageBoxImage.None,
                                    "",
                                    false, 0, MessageBoxResult.Cancel,
                                    DTLocalization.GetString(5005),
                                    DTLocalization.GetString(5007),
                                    DTLocalization.GetString(6561));

                        // Yes runs MoveToNextPage(false), No hides the page and closes the wizard,
                        // and any other answer leaves the wizard as it is.
                        if (answer == MessageBoxResult.Yes)
                            Wizard.MoveToNextPage(false);
                        else if (answer == MessageBoxResult.No)
                        {
                            OnHidePage();
                            EventAggregator.FireWizardClosed(Wizard.WizardType.ToString());
                        }
                    }
                    else if (error != FileTransfer.DTError.EC_MAC_CONNECTION)
                    {
                        // EC_MAC_CONNECTION shows no message; every error other than it and
                        // EC_TIMEOUT gets a plain OK box.
                        DTMessageBox.Show(errText,
                            warningTitle, MessageBoxButton.OK);
                    }

                    if (error == FileTransfer.DTError.EC_DIR_ALREADY_EXIST) // ERR_DIR_ALREADY_EXIST - вернемся назад
                    {
                        Wizard.CurrentPage = Wizard.FirstPage;
                        EventAggregator.FireWizardClosed(Wizard.WizardType.ToString());
                    }
                }
            });
        }

        public void OnRequestFoldersStarted(string devId)
        {
        }

        public void OnRequestFoldersFinished(string devId, ElriNex.TFSList list, int err)
        {
        }
    }
}
