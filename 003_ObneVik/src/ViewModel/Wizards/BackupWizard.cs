/*
 * Builds the backup-task wizard's pages, fills them from an existing local or network-device task
 * when editing, and turns their values into a task sent to the backup service. Control runs
 * through page changes. MoveToNextPage chooses the pages that follow the settings page and, when
 * no page follows, jumps straight to the progress page. OnShowPage reacts to leaving the type page
 * and to entering the image or progress pages, and entering the progress page with Next commits
 * the task through the network-device manager or the bus service. The page view models are shared
 * fields, so the loaders need the pages to exist first. Most service COMExceptions end in
 * OnServiceStopped.
 */
using ObneVik.MainWindow;
using ObneVik.View.WizardPages;
using ObneVik.ViewModel.NetworkDevices.Base;
using ObneVik.ViewModel.NetworkDevices.Network;
using ObneVik.ViewModel.Wizards.Pages;
using Com;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using JalraLia.NET.Common.DSEnums;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils;
using JalraLia.NET.Common.Utils.Clases;
using JalraLia.NET.Common.View.SecondaryWindows.DTMessageBox;
using JalraLia.NET.Common.View.SecondaryWindows.WaitDialog;
using ElriNex;
using DotNetCommon;
using DotNetCommon.App;
using DotNetCommon.Enums;
using DotNetCommon.Interfaces;
using DotNetCommon.Structs;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Base;
using DotNetCommon.ViewModel.Wizards;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages;
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using FileTransfer;

namespace ObneVik.ViewModel.Wizards
{
    /// <summary>
    /// Wizard for creating or editing a backup task. Local tasks are committed through the bus
    /// service when the progress page is entered; network-device tasks are committed from the
    /// settings page instead. The pages after the settings page and their button labels are
    /// chosen when Next leaves the settings page.
    /// </summary>
    internal class BackupWizard : DTWizardBase
    {
        /// <summary>
        /// Page view models created in CreatePages and shared by the loaders, the page handlers and
        /// the commit code; none is null once the pages exist.
        /// </summary>
        private BackupTypeVM _backupType;
        private BackupSourceVM _backupSource;
        private BackupSettingsVM _backupSettings;

        private CreateVHDVM _backupVhdSettings;
        private CreateTrueCryptVM _backupTcSettings;
        private BackupMailSettingsVM _backupMailSettings;

        /// <summary>
        /// Last page; entering it with Next is what commits a local task. Its IsShouldBeShown is
        /// recomputed on every page change in OnShowPage.
        /// </summary>
        public ProgressPageVM _progressPage;

        /// <summary>
        /// Fixed translation id for the Next button on the page before the progress page.
        /// </summary>
        public override int PreProgressPageNextBtnTextTranslationId
        {
            get { return 9219; }
        }

        /// <summary>
        /// Loads a local task for editing; a null item means a new task, so only the destination
        /// panel is enabled. Any network device left from an earlier load is cleared first, so
        /// GetNetworkDeviceId and the commit path treat this as a local task.
        /// </summary>
        public void SetBackupItem(ObneVik.ViewModel.ImageCatalog.Items.BackupItem backupItem)
        {
            _backupType.SelectedNetworkDevice = null;

            _backupSource.EditableBackupItem = backupItem;

            if (backupItem == null)
            {
                _backupSettings.DestinationPanelEnabled = true;
                return;
            }

            // Cleared before the fields are filled, which lets the pages keep the loaded values
            // rather than their defaults.
            _backupSource.ShouldResetToDefaults = false;
            _backupSettings.ShouldResetToDefaults = false;
            WizardNameLocalizable = new JalraLia.NET.Common.Localization.Localizable(6105);
            // The destination panel stays editable only while the stored destination path is not
            // available. SetDestinationPages shows the VHD or TC page only when the panel is
            // enabled, so editing a task whose image already exists skips those creation pages.
            _backupSettings.DestinationPanelEnabled = !FileTransferUtils.IsPathAvailable(backupItem.DestinationPath);

            _backupType.TaskName = backupItem.Name;

            _backupSource.TaskGUID = backupItem.GUID;
            _backupSource.SetExceptionFoldersInbase64(backupItem.BackupTaskParameters.bsSourceExceptions);
            _backupSource.SourcePath = backupItem.SourceList.FirstOrDefault();

            // The same stored start value seeds the daily time, weekly time and start date alike;
            // the schedule chosen below decides which of them matters.
            _backupSettings.StartTimeDaily = backupItem.StartDateTime;
            _backupSettings.StartTimeWeekly = backupItem.StartDateTime;
            _backupSettings.StartDate = backupItem.StartDateTime;
            _backupSettings.IsMirrorDeletion =
                Convert.ToBoolean(backupItem.BackupTaskParameters.bDeleteFilesOnSync);
            _backupSettings.IsAlwaysExecute =
                Convert.ToBoolean(backupItem.BackupTaskParameters.bAlwaysExecute);
            _backupSettings.IsOverwriteChangedFiles =
                Convert.ToBoolean(backupItem.BackupTaskParameters.bOverrideFilesOnSync);
            // On-event is recognised only for a shutdown event combined with the event start type,
            // which is the pair the commit path writes, since it always sets eventType to
            // shutdown.
            _backupSettings.IsOnEvent =
                backupItem.BackupTaskParameters.eventType == EBackupEventType.ebetShutdown &&
                backupItem.BackupTaskParameters.startEventType == EBackupStartEventType.eseEvent;

            // The destination kind comes from the extension of the stored destination. The ==
            // comparison is exact and case-sensitive, so any other extension, or none, loads the
            // task as a folder destination.
            if (System.IO.Path.GetExtension(backupItem.BackupTaskParameters.bsDestination) == ".vhd")
            {
                _backupVhdSettings.ImagePath = backupItem.DestinationPath;
                _backupSettings.IsVhdDestination = true;
            }
            else if (System.IO.Path.GetExtension(backupItem.BackupTaskParameters.bsDestination) == ".tc")
            {
                _backupTcSettings.ImagePath = backupItem.DestinationPath;
                _backupSettings.IsTcDestination = true;
            }
            else
            {
                _backupSettings.DestinationPath = backupItem.DestinationPath;
                _backupSettings.IsLocalOrNetworkFolderDestination = true;
            }

            // Event-driven tasks have no period, so the schedule is restored only for scheduled
            // ones.
            if (!_backupSettings.IsOnEvent)
            {
                _backupSettings.SetSchedule(backupItem.BackupTaskParameters.periodMinutes);
            }

            // A non-blank mail agent value marks notifications as on; the commit path writes
            // "DoSend" when they are on and an empty string when they are off.
            if (!string.IsNullOrWhiteSpace(backupItem.BackupTaskParameters.bsMailAgentGuid))
            {
                _backupSettings.IsSetEmailNotifications = true;
                _backupMailSettings.Recepients = backupItem.BackupTaskParameters.bsMailRecipient;
                _backupMailSettings.IsOnStarted =
                    Convert.ToBoolean(backupItem.BackupTaskParameters.bSendMailOnStart);
                _backupMailSettings.IsOnFailed =
                    Convert.ToBoolean(backupItem.BackupTaskParameters.bSendMailOnFail);
                _backupMailSettings.IsOnSuccess =
                    Convert.ToBoolean(backupItem.BackupTaskParameters.bSendMailOnFinish);
            }
        }

        /// <summary>
        /// Hands the device to the type page, which GetNetworkDeviceId and the network branches
        /// later read.
        /// </summary>
        public void SetNetworkDevice(NetworkDevice device)
        {
            _backupType.SetNetworkDevice(device);
        }

        /// <summary>
        /// Returns null for local tasks even if a device was set earlier; otherwise the id of the
        /// device currently chosen on the type page.
        /// </summary>
        public string GetNetworkDeviceId()
        {
            if (!_backupType.IsNetworkDeviceTarget)
            {
                return null;
            }

            return _backupType?.CurrentNetworkDevice?.Value?.Device.Id;
        }

        /// <summary>
        /// Loads a network-device task for editing. It returns true for a null item (new task) and
        /// for a loaded one. It returns false when the device manager call fails, after reporting
        /// the service as stopped, or when the device is unknown, after showing a message and
        /// firing the wizard-closed event.
        /// </summary>
        public bool SetNetworkBackupItem(ImageCatalog.Items.NetworkBackupItem backupItem)
        {
            if (backupItem == null)
            {
                _backupSettings.DestinationPanelEnabled = true;
                return true;
            }

            TNetworkDevice deviceById;

            try
            {
                deviceById = BaseDSServiceApp.networkDeviceManager.GetDeviceById(backupItem.SourceDevId);
            }
            catch (COMException)
            {
                BaseDSServiceApp.OnServiceStopped();
                return false;
            }

            // A device record with a null id is taken to mean that no device matches the task's
            // source id.
            if (deviceById.bsId == null)
            {
                DTMessageBox.Show(JalraLia.NET.Common.Localization.DTLocalization.GetString(6231));
                EventAggregator.FireWizardClosed(WizardType.ToString());
                return false;
            }

            // Unlike local edits, the selected device is set here, so IsNetworkDeviceTarget-driven
            // branches commit through the network-device manager.
            _backupType.SelectedNetworkDevice = new NetworkDeviceViewModel(deviceById);
            _backupSource.EditableBackupItem = backupItem;

            _backupSettings.EditableBackupItem = backupItem;
            _backupSettings.ShouldResetToDefaults = false;
            WizardNameLocalizable = new JalraLia.NET.Common.Localization.Localizable(3540);
            _backupSettings.DestinationPanelEnabled = !FileTransferUtils.IsPathAvailable(backupItem.DestinationPath);

            _backupSource.TaskGUID = backupItem.GUID;

            _backupType.TaskName = backupItem.Name;

            // Network tasks carry no exception folders, so any left from an earlier local edit are
            // cleared.
            _backupSource.SetExceptionFoldersInbase64(null);

            // Kept as the raw serialized source string; CommitNetworkBackupTask sends it back
            // unchanged when it is not empty, so an edit does not rebuild the source list.
            _backupSource.TmpNetworkEditSourcePath = backupItem.BackupTaskParameters.bsSource;

            _backupSettings.IsStartTaskAfterSave = Convert.ToBoolean(backupItem.BackupTaskParameters.isStartAfterSave);
            _backupSettings.IsStartOnlyWhenCharging = Convert.ToBoolean(backupItem.BackupTaskParameters.ifCharging);
            _backupSettings.DoNotShowNotificationsOnPC =
                Convert.ToBoolean(backupItem.BackupTaskParameters.isDoNotShowNotificationOnPc);
            _backupSettings.DoNotResendIfRemovedFromDestination =
                Convert.ToBoolean(backupItem.BackupTaskParameters.isDoNotResendWhenDeleted);
            _backupSettings.RemoveFromSourceAfterTransfer =
                Convert.ToBoolean(backupItem.BackupTaskParameters.bDeleteOnSync);
            _backupSettings.IsOverwriteChangedFiles =
                Convert.ToBoolean(backupItem.BackupTaskParameters.bOverrideOnSync);

            _backupSettings.DestinationPath = backupItem.DestinationPath;
            _backupSettings.IsLocalOrNetworkFolderDestination = true;

            // days is a weekday bitmask; zero means no weekday schedule, in which case Monday is
            // preselected so the control has a value if the user switches to it.
            if (backupItem.BackupTaskParameters.days != 0)
            {
                _backupSettings.IsEachSelectedDay = true;
                _backupSettings.SelectedDays = (BitMask)backupItem.BackupTaskParameters.days;
            }
            else
            {
                _backupSettings.IsEachSelectedDay = false;
                _backupSettings.SelectedDays = BitMask.Monday;
            }

            // every is stored in milliseconds and shown in minutes: 3,600,000 / 1000 / 60 gives
            // 60. CommitNetworkBackupTask reverses this by multiplying by 60 * 1000.
            if (backupItem.BackupTaskParameters.every != default)
            {
                _backupSettings.IsEverySomething = true;
                _backupSettings.ScheduleTimeUnitValue = (long)backupItem.BackupTaskParameters.every / 1000 / 60;
            }
            else
            {
                _backupSettings.IsEverySomething = false;
                _backupSettings.ScheduleTimeUnitValue = 1;
            }

            // The local UTC offset, used to convert the stored time of day into local time.
            var localOffset = DateTime.Now.Subtract(DateTime.UtcNow);
            // Daily is the fallback when neither a weekday mask nor an interval is stored,
            // mirroring how the commit path writes zero for both in that case.
            _backupSettings.IsDaily = backupItem.BackupTaskParameters.days == 0 &&
                                      backupItem.BackupTaskParameters.every == default;
            // dailyAt is read as milliseconds after midnight UTC and shifted to local time:
            // 3,600,000 (01:00) with a +02:00 offset gives 03:00 today.
            _backupSettings.StartTimeDaily = DateTime.Today.AddMilliseconds(backupItem.BackupTaskParameters.dailyAt)
                .Add(localOffset);
            return true;
        }

        /// <summary>
        /// Edit mode selects ProjectType.BackupEdit, which CreatePages uses to leave out the type
        /// page.
        /// </summary>
        public BackupWizard(DTWizardHostBase wizardModel, bool isEditMode = false) : base(wizardModel,
            isEditMode ? ProjectType.BackupEdit : ProjectType.Backup)
        {
            // Matched by the removal in Destroy; without it the finished-operation callback would
            // keep reaching a destroyed wizard.
            EventAggregator.OnWizardOperationFinished += this.OnOperationFinished;
            // A backup wizard is made for one opening (CreateBackupWizard), so its pages take
            // their saved or initial values now, before a task is loaded into them.
            base.OnOpenWizard();
            // Preloads the recipients saved by the last local commit with notifications on;
            // SetBackupItem overwrites them for a task that has its own. This line relies on the
            // mail page model already existing.
            _backupMailSettings.Recepients = RegistryHelper.GetString("Config\\MailSettings", "MailRecepients", string.Empty);
        }

        /// <summary>
        /// The pages took their values when the wizard was made; opening it keeps the task loaded
        /// since.
        /// </summary>
        public override void OnOpenWizard()
        {
            CurrentPage?.Model.SetNextButtonText();
        }

        /// <summary>
        /// The tasks of the backup list, against which the start time is compared.
        /// </summary>
        public void SetBackupTasks(System.Collections.IEnumerable backupTasks)
        {
            // Passed to the type page, which compares the start time against these tasks.
            _backupType.SetBackupTasks(backupTasks);
        }

        public override void Destroy()
        {
            // Unsubscribed before base.Destroy so no operation-finished callback runs during or
            // after teardown.
            EventAggregator.OnWizardOperationFinished -= this.OnOperationFinished;
            base.Destroy();
            _backupType.Dispose();
            _backupSource.Dispose();
            _backupSettings.Dispose();
        }

        /// <summary>
        /// Acts only on a successful result (0) for this wizard's own type. When no progress page
        /// is to be shown, it closes the wizard, switches to the home view and hides the wizard
        /// panel.
        /// </summary>
        public void OnOperationFinished(ProjectType type, bool isCanceling, int result)
        {
            if (type == WizardType && result == 0)
            {
                if (_progressPage != null && _progressPage.IsShouldBeShown == false)
                {
                    EventAggregator.FireWizardClosed(WizardType.ToString());
                    EventAggregator.FireWizardChanged("Home");
                    EventAggregator.FireHideWizardPanel(null);
                }
            }
        }

        /// <summary>
        /// Page order is fixed here: type, source, settings, VHD, TC, mail, progress. The VHD, TC,
        /// mail and progress pages start hidden; SetDestinationPages and OnShowPage toggle them.
        /// </summary>
        protected override void CreatePages()
        {
            // The base pages are created first, and the backup pages are appended after them in
            // the order that the wizard navigates.
            base.CreatePages();

            _backupType = new BackupTypeVM(this);
            // In edit mode the type page is not added at all, so the wizard opens on the source
            // page and OnShowPage never sees the type page as the old page.
            if (WizardType != ProjectType.BackupEdit)
            {
                pages.Add(new WizardPageViewAndModel(new BackupType(), _backupType));
            }

            _backupSource = new BackupSourceVM(this);
            // The source and settings pages read the type page's state through these links, for
            // example whether the target is a network device.
            _backupSource.BackupTypeVM = _backupType;

            _backupSettings = new BackupSettingsVM(this);
            _backupSettings.BackupTypeVM = _backupType;

            // New VHD images default to NTFS, MBR and mounting as a fixed disk; PrevPageExists
            // lets that page go back to the settings page.
            _backupVhdSettings = new CreateVHDVM(this);
            _backupVhdSettings.FileSystem = HDDFS.NTFS;
            _backupVhdSettings.VHD_MBR = HDDTD.MBR;
            _backupVhdSettings.MountAsFixedHDD = true;
            _backupVhdSettings.PrevPageExists = true;

            _backupTcSettings = new CreateTrueCryptVM(this);

            _backupMailSettings = new BackupMailSettingsVM(this);


            pages.Add(new WizardPageViewAndModel(new BackupSource(), _backupSource));
            pages.Add(new WizardPageViewAndModel(new BackupSettings(), _backupSettings));
            pages.Add(new WizardPageViewAndModel(new CreateVHDView(), _backupVhdSettings));
            pages.Add(new WizardPageViewAndModel(new CreateTrueCryptImageView(), _backupTcSettings));
            pages.Add(new WizardPageViewAndModel(new BackupMailSettings(), _backupMailSettings));

            // Hidden only after they are added, so the pages list keeps a fixed order while
            // visibility is toggled later.
            _backupVhdSettings.IsShouldBeShown = false;
            _backupTcSettings.IsShouldBeShown = false;
            _backupMailSettings.IsShouldBeShown = false;

            _progressPage = new ProgressPageVM(this);
            _progressPage.IsShouldBeShown = false;
            pages.Add(new WizardPageViewAndModel(new ProgressPageView(), _progressPage));

            // Key files are turned off for the TrueCrypt page used by backups.
            _backupTcSettings.KeyFilesSupports = false;
        }

        public override void OnShowPage(WizardPageViewAndModel newPageViewAndModelPair, WizardPageViewAndModel oldPageViewAndModelPair = null)
        {
            Tracer.TraceWrite("FilesBackupWizard.OnShowPage()");

            if (oldPageViewAndModelPair != null)
            {
                // Leaving the type page with Next fixes the target. A network choice copies the
                // current device into SelectedNetworkDevice and sends an analytics event with the
                // device type; an external choice clears it. The source categories and settings
                // page are then reset for the new target.
                if (_backupType == oldPageViewAndModelPair.Model)
                {
                    if (!DotNetCommon.BaseApp.NextPressed)
                    {
                        //previous button was pressed
                    }
                    else
                    {
                        if (_backupType.SelectedBackupType == BackupTypeEnum.Network)
                        {
                            _backupType.SelectedNetworkDevice = _backupType.CurrentNetworkDevice.Value;
                            DotNetCommon.Utils.SenderGoogleAnalytics.SendMessageEvent("CatchBackup", "CreationStarted",
                                ((NetDeviceType)_backupType.CurrentNetworkDevice.Value.Device.Type).ToString(), 0);
                        }
                        else if (_backupType.SelectedBackupType == BackupTypeEnum.External)
                        {
                            _backupType.SelectedNetworkDevice = null;
                        }

                        _backupSource.NetDeviceCategories?.Clear();
                        _backupSettings.OnReopen();
                    }
                }

                // The progress page is shown only when an image page is in play, the destination
                // is VHD or TC, and the move is forward. For folder destinations it stays hidden,
                // so MoveToNextPage reaches it directly and the check at the end of the commit
                // closes the wizard.
                _progressPage.IsShouldBeShown =
                    (_backupVhdSettings.IsShouldBeShown || _backupTcSettings.IsShouldBeShown) &&
                    (_backupSettings.IsVhdDestination || _backupSettings.IsTcDestination) &&
                    DotNetCommon.BaseApp.NextPressed;
            }

            // Each forward entry to the TC page replaces the image path with a unique file named
            // after the task in the folder of the current path.
            if (_backupTcSettings.IsShouldBeShown)
            {
                if (_backupTcSettings == newPageViewAndModelPair.Model)
                {
                    if (DotNetCommon.BaseApp.NextPressed)
                    {
                        var path = DSUtils.GetNormalizedPathWithoutFileName(_backupTcSettings.ImagePath);

                        _backupTcSettings.ImagePath = DotNetCommon.Utils.EngineHelper.CorrectPathAndGetUniqueFileName(
                            path + "TC for " + _backupType.TaskName + ".tc", false);
                        // Size is 1.2 times the selected items' total, with a floor of 64 * 1024 *
                        // 1024 = 67,108,864. For example, 100,000,000 gives 120,000,000, while
                        // 10,000,000 gives 12,000,000, which is raised to 67,108,864.
                        _backupTcSettings.SetSize(Math.Max(
                            (long)(_backupSource.FSExplorerTransportForVM.GetTotalSizeForSelectedItems() * 1.2),
                            64 * 1024 * 1024));
                    }
                }
            }

            if (_backupVhdSettings.IsShouldBeShown)
            {
                if (_backupVhdSettings == newPageViewAndModelPair.Model)
                {
                    // Unlike the TC page, an edited task keeps the VHD path that SetBackupItem
                    // loaded; the name and size are generated only for new tasks.
                    if (DotNetCommon.BaseApp.NextPressed && WizardType != ProjectType.BackupEdit)
                    {
                        var path = DSUtils.GetNormalizedPathWithoutFileName(_backupVhdSettings.ImagePath);

                        _backupVhdSettings.ImagePath = DotNetCommon.Utils.EngineHelper.CorrectPathAndGetUniqueFileName(
                            path + "VHD for " + _backupType.TaskName + ".vhd", false);
                        _backupVhdSettings.SetSize(Math.Max(
                            (long)(_backupSource.FSExplorerTransportForVM.GetTotalSizeForSelectedItems() * 1.2),
                            64 * 1024 * 1024));
                    }
                }
            }

            // Entering the progress page with Next commits the task. Field states are saved first,
            // and the network branch delegates to CommitNetworkBackupTask while the local branch
            // builds TSetBackupTaskParameters.
            if (_progressPage == newPageViewAndModelPair.Model)
            {
                if (DotNetCommon.BaseApp.NextPressed)
                {
                    Tracer.TraceWrite("OnProgressPage show enter");
                    this.SaveFieldStates();

                    if (_backupType.IsNetworkDeviceTarget)
                    {
                        this.CommitNetworkBackupTask();
                    }
                    else
                    {
                        IDSBackupManager backupManager = null;

                        try
                        {
                            // The service's backup manager and the parameters of the task
                            backupManager = DotNetCommon.App.BaseDSServiceApp.dsBusService.BackupManager;

                            TSetBackupTaskParameters taskParams = new TSetBackupTaskParameters();
                            taskParams.bsSource = _backupSource.SourcePath;
                            taskParams.bsSourceExceptions = _backupSource.GetExceptionFoldersInbase64();

                            TCreateHDDImage newImageInfo = new TCreateHDDImage();

                            //Select destination path (vhd, tc, folder)
                            {
                                // A folder destination needs only its path. An image destination
                                // turns the progress page into a single-stage display and fills
                                // newImageInfo from the VHD or TC page; for a folder that image
                                // info stays default and is not sent.
                                if (_backupSettings.IsLocalOrNetworkFolderDestination)
                                {
                                    taskParams.bsDestination = _backupSettings.DestinationPath;
                                }
                                else
                                {
                                    _progressPage.SetMaxStages(1);
                                    _progressPage.SetCurrentStage(1);

                                    if (_backupSettings.IsVhdDestination)
                                    {
                                        newImageInfo = CreateVHDWizard.GetVHDImageParams(_backupVhdSettings);
                                        taskParams.bsDestination = _backupVhdSettings.ImagePath;
                                        _progressPage.ProgressText = JalraLia.NET.Common.Localization.DTLocalization.GetString(8600);
                                    }
                                    else if (_backupSettings.IsTcDestination)
                                    {
                                        newImageInfo = CreateTrueCryptImageWizard.GetTCImageParams(_backupTcSettings,
                                            ECryptFormat.ecfTrueCrypt);
                                        taskParams.bsDestination = _backupTcSettings.ImagePath;
                                        // The TC password travels as the destination parameter; it
                                        // is blanked on the page after a successful commit.
                                        taskParams.bsDestinationParam = _backupTcSettings.Password;
                                        _progressPage.ProgressText = JalraLia.NET.Common.Localization.DTLocalization.GetString(8868);
                                    }
                                }
                            }

                            taskParams.bsName = _backupType.TaskName.Trim();

                            taskParams.startEventType = _backupSettings.StartEventType;
                            taskParams.eventType = EBackupEventType.ebetShutdown;
                            // Period, start type and start date come from the settings page; the
                            // event type is always shutdown, which is what SetBackupItem checks to
                            // recognise on-event tasks.
                            taskParams.periodMinutes = _backupSettings.GetPeriodInMinutes();
                            taskParams.bDeleteFilesOnSync = Convert.ToInt32(_backupSettings.IsMirrorDeletion);
                            taskParams.bAlwaysExecute = Convert.ToInt32(_backupSettings.IsAlwaysExecute);
                            taskParams.bOverrideFilesOnSync = Convert.ToInt32(_backupSettings.IsOverwriteChangedFiles);
                            taskParams.bStartTask = Convert.ToInt32(_backupSettings.IsStartTaskAfterSave);

                            taskParams.startDate = _backupSettings.GetStartDateTime();

                            if (_backupSettings.IsSetEmailNotifications)
                            {
                                taskParams.bsMailRecipient = _backupMailSettings.Recepients;
                                taskParams.bSendMailOnStart = Convert.ToInt32(_backupMailSettings.IsOnStarted);
                                taskParams.bSendMailOnFail = Convert.ToInt32(_backupMailSettings.IsOnFailed);
                                taskParams.bSendMailOnFinish = Convert.ToInt32(_backupMailSettings.IsOnSuccess);
                                // The marker that SetBackupItem tests to turn notifications back
                                // on. The recipients are also saved to the registry for the next
                                // new wizard.
                                taskParams.bsMailAgentGuid = "DoSend";

                                RegistryHelper.SetString("Config\\MailSettings", "MailRecepients",
                                    _backupMailSettings.Recepients);
                            }
                            else
                            {
                                taskParams.bsMailAgentGuid = "";
                            }

                            // A new task is created, an edited one changed

                            if (String.IsNullOrWhiteSpace(_backupSource.TaskGUID))
                            {
                                if (_backupSettings.IsVhdDestination || _backupSettings.IsTcDestination)
                                {
                                    SetProgressDetailsDictionary();

                                    DotNetCommon.App.BaseDSServiceApp.dsBusService.CreateHDDTask(newImageInfo, taskParams, 0, _progressPage);

                                    DotNetCommon.Utils.EngineHelper.AddItemToIC(newImageInfo.bsFileName);
                                }
                                else
                                {
                                    if (backupManager != null)
                                    {
                                        backupManager.CreateTask(taskParams, 0, null);
                                    }

                                    DotNetCommon.Utils.SenderGoogleAnalytics.SendMessageEvent("Application", "Wizards", WizardType.ToString(), 0);
                                }
                            }
                            else
                            {
                                // For an existing task, the edit goes through the same two routes
                                // keyed by its GUID. The GUID is cleared afterwards, so a later
                                // commit from this wizard would create a new task.
                                if (_backupSettings.IsVhdDestination || _backupSettings.IsTcDestination)
                                {
                                    SetProgressDetailsDictionary();

                                    DotNetCommon.App.BaseDSServiceApp.dsBusService.EditHDDTask(newImageInfo,
                                        _backupSource.TaskGUID,
                                        taskParams, 0, _progressPage);

                                    DotNetCommon.Utils.EngineHelper.AddItemToIC(newImageInfo.bsFileName);
                                }
                                else if (backupManager != null)
                                {
                                    backupManager.SetTaskParameters(_backupSource.TaskGUID, taskParams, null);
                                }

                                _backupSource.TaskGUID = null;
                            }
                        }
                        catch (COMException)
                        {
                            // After a service failure the wizard returns to the last input page
                            // that is shown, checked in the order mail, TC, VHD, settings.
                            // Returning here skips the password clearing, the close logic and
                            // base.OnShowPage.
                            DotNetCommon.App.BaseDSServiceApp.OnServiceStopped();

                            if (_backupMailSettings.IsShouldBeShown)
                            {
                                CurrentPage = pages.Find(page => page.Model == _backupMailSettings);
                            }
                            else if (_backupTcSettings.IsShouldBeShown)
                            {
                                CurrentPage = pages.Find(page => page.Model == _backupTcSettings);
                            }
                            else if (_backupVhdSettings.IsShouldBeShown)
                            {
                                CurrentPage = pages.Find(page => page.Model == _backupVhdSettings);
                            }
                            else
                            {
                                CurrentPage = pages.Find(page => page.Model == _backupSettings);
                            }

                            return;
                        }

                        _backupTcSettings.PasswordConfirm = "";
                        _backupTcSettings.Password = "";

                        // With no progress to show, the wizard closes itself: it fires the closed
                        // event, is destroyed by the host, and the main window goes to its first
                        // page and shows the backup task list. Both the network and the local
                        // branch reach this check.
                        if (_progressPage.IsShouldBeShown == false)
                        {
                            EventAggregator.FireWizardClosed(WizardType.ToString());
                            MainWindowViewModel.Instance.WizardHost.DestroyWizard(this);
                            MainWindowViewModel.Instance.SetFirstMainPage();
                            MainWindowViewModel.Instance.HomeHost.Model.ShowBackupTasksCommand.Execute(null);
                        }

                        Tracer.TraceWrite("OnProgressPage show leaving");
                    }
                }
            }

            base.OnShowPage(newPageViewAndModelPair, oldPageViewAndModelPair);
        }

        /// <summary>
        /// Builds a TBackupTaskInfo from the pages and commits it through the network-device
        /// manager. Nested values are SerializableMap strings with "name" and "path" pairs. A
        /// COMException only reports the service as stopped, and callers carry on as if the commit
        /// succeeded.
        /// </summary>
        private void CommitNetworkBackupTask()
        {
            TBackupTaskInfo task = new TBackupTaskInfo();

            // Destination
            SerializableMap destinationSerializableMap = new SerializableMap();

            destinationSerializableMap.AddPair("name", System.IO.Path.GetFileName(_backupSettings.DestinationPath));
            destinationSerializableMap.AddPair("path", _backupSettings.DestinationPath);

            destinationSerializableMap.SaveMap(out var serializedDestination);

            task.bsDestination = serializedDestination;

            // Source
            if (!String.IsNullOrEmpty(_backupSource.TmpNetworkEditSourcePath))
            {
                task.bsSource = _backupSource.TmpNetworkEditSourcePath;
            }
            else
            {
                SerializableMap sourceSerializableMap = new SerializableMap();

                if (_backupSource.EditableBackupItem == null)
                {
                    // The source map holds a "count" entry plus entries keyed "0", "1" and so on.
                    // All-files sends one entry for the whole category; otherwise each selected
                    // file gets its own entry, so two files give count "2" with keys "0" and "1".
                    if (_backupSource.IsAllFiles)
                    {
                        sourceSerializableMap.AddPair("count", "1");

                        SerializableMap categorySerializableMap = new SerializableMap();
                        categorySerializableMap.AddPair("name", _backupSource.SelectedCategory.Value.Name.ToString());
                        categorySerializableMap.AddPair("path", _backupSource.SelectedCategory.Value.CategoryPath);

                        categorySerializableMap.SaveMap(out var serializedMap);

                        sourceSerializableMap.AddPair("0", serializedMap);
                    }
                    else
                    {
                        var files = _backupSource.SelectedCategory.Value.SelectedFiles;

                        sourceSerializableMap.AddPair("count", files.Count.ToString());

                        for (int i = 0; i < files.Count; i++)
                        {
                            SerializableMap fileSerializableMap = new SerializableMap();
                            fileSerializableMap.AddPair("name", files[i].FileName);
                            fileSerializableMap.AddPair("path", files[i].Path);

                            fileSerializableMap.SaveMap(out var serializedMap);

                            sourceSerializableMap.AddPair(i.ToString(), serializedMap);
                        }
                    }
                }
                else
                {
                    // When an item is being edited but no stored network source exists, the source
                    // is the single folder in SourcePath.
                    sourceSerializableMap.AddPair("count", "1");

                    SerializableMap folderSerializableMap = new SerializableMap();
                    folderSerializableMap.AddPair("name", System.IO.Path.GetFileName(_backupSource.SourcePath));
                    folderSerializableMap.AddPair("path", _backupSource.SourcePath);

                    folderSerializableMap.SaveMap(out var serializedMap);

                    sourceSerializableMap.AddPair("0", serializedMap);
                }
                

                sourceSerializableMap.SaveMap(out var serializedSource);
                task.bsSource = serializedSource;
            }

            // Only an edited network task keeps its task id and device ids. A new task, or an
            // edited local BackupItem, gets empty task and destination ids and the selected device
            // as its source device.
            if (_backupSource.EditableBackupItem != null && !(_backupSource.EditableBackupItem is ImageCatalog.Items.BackupItem))
            {
                if (_backupSource.EditableBackupItem is ImageCatalog.Items.NetworkBackupItem editedBackupItem)
                {
                    //edit mode - do not change anything
                    task.baseInfo.bsId = editedBackupItem.BaseInfo.bsId;
                    task.baseInfo.bsDestDevId = editedBackupItem.BaseInfo.bsDestDevId;
                    task.baseInfo.bsSourceDevId = editedBackupItem.BaseInfo.bsSourceDevId;
                }
            }
            else
            {
                task.baseInfo.bsId = "";
                task.baseInfo.bsDestDevId = "";
                task.baseInfo.bsSourceDevId = _backupType.SelectedNetworkDevice.Device.Id;
            }

            // Name
            task.bsName = _backupType.TaskName;
            // DateTime.MinValue is 0001-01-01, and adding 1969 years gives 1970-01-01, so this is
            // the number of milliseconds since the Unix epoch in UTC.
            task.creationTime = (ulong)DateTime.UtcNow.Subtract(DateTime.MinValue.AddYears(1969)).TotalMilliseconds;

            // Trigger
            task.every = (ulong)(_backupSettings.IsEverySomething
                ? _backupSettings.GetPeriodInMinutes() * 60 * 1000
                : 0);

            // -1 marks no time of day when neither the daily nor the weekday schedule is chosen.
            task.dailyAt = _backupSettings.IsDaily || _backupSettings.IsEachSelectedDay
                ? (int) _backupSettings.GetStartTimeDaily()
                : -1;

            // The weekday bitmask, or 0 when no weekday schedule is chosen, which is what
            // SetNetworkBackupItem treats as daily or interval.
            task.days = _backupSettings.IsEachSelectedDay
                ? (int) _backupSettings.SelectedDays
                : 0;

            // Advanced configuration
            task.ifCharging = _backupSettings.IsStartOnlyWhenCharging ? 1 : 0;
            // Removing the source after transfer is sent only while that option is visible;
            // otherwise it is forced off, whatever the hidden value holds.
            task.bDeleteOnSync = 0;
            if (_backupSettings.IsRemoveFromSourceVisible)
            {
                task.bDeleteOnSync = _backupSettings.RemoveFromSourceAfterTransfer ? 1 : 0;
            }
            task.bOverrideOnSync = _backupSettings.IsOverwriteChangedFiles ? 1 : 0;
            task.isDoNotResendWhenDeleted = _backupSettings.DoNotResendIfRemovedFromDestination ? 1 : 0;
            task.isDoNotShowNotificationOnPc = _backupSettings.DoNotShowNotificationsOnPC ? 1 : 0;
            task.isStartAfterSave = _backupSettings.IsStartTaskAfterSave ? 1 : 0;

            // A committed task starts as waiting and never finished.
            task.lastStatus = EBackupTaskChangingEvent.ebcNeverFinished;
            task.currStatus = EBackupTaskStatus.ebtsWaiting;

            //destination device
            task.devType = _backupType.SelectedNetworkDevice?.Device.Type ?? 0;

            DotNetCommon.Utils.SenderGoogleAnalytics.SendMessageEvent("CatchBackup", "CreationFinished", "", 0);

            if (_backupSource.SelectedCategory != null)
            {
                DotNetCommon.Utils.SenderGoogleAnalytics.SendMessageEvent("CatchBackup", "Source",
                    _backupSource.SelectedCategory.Value.Type.ToString(), 0);
            }

            try
            {
                // A COMException here only triggers OnServiceStopped; nothing reports the failure
                // back to MoveToNextPage or OnShowPage.
                BaseDSServiceApp.networkDeviceManager.CommitBackupTask(task);
            }
            catch (COMException)
            {
                BaseDSServiceApp.OnServiceStopped();
            }
        }

        /// <summary>
        /// Chooses the pages that follow the settings page for its destination. Called when Next
        /// leaves the settings page, before the next page is chosen.
        /// </summary>
        private void SetDestinationPages()
        {
            // The VHD or TC page is shown only while the destination panel is editable, so an edit
            // whose image already exists goes straight on to the mail page or the end.
            if (_backupSettings.IsVhdDestination && _backupSettings.DestinationPanelEnabled)
            {
                Tracer.TraceWrite("VHD should be shown"); 
                _backupTcSettings.IsShouldBeShown = false;
                _backupVhdSettings.IsShouldBeShown = true;

            }
            else if (_backupSettings.IsTcDestination && _backupSettings.DestinationPanelEnabled)
            {
                Tracer.TraceWrite("TC should be shown"); 

                _backupTcSettings.IsShouldBeShown = true;
                _backupVhdSettings.IsShouldBeShown = false;
            }
            else
            {
                Tracer.TraceWrite("VHD TC Hidden");
                _backupTcSettings.IsShouldBeShown = false;
                _backupVhdSettings.IsShouldBeShown = false;
            }

            // The mail page follows the settings page only when notifications are on.
            _backupMailSettings.IsShouldBeShown = _backupSettings.IsSetEmailNotifications;
         

            // The last input page before the commit gets the closing label, whose id depends on
            // start-after-save. With mail on, that page is the mail page and the image pages get
            // the intermediate id 8459; with mail off, the image pages are last and take the
            // closing label themselves.
            if (_backupSettings.IsSetEmailNotifications)
            {
                _backupMailSettings.ForcedNextButtonTranslationId = 10329;

                if (_backupSettings.IsStartTaskAfterSave)
                {
                    _backupMailSettings.ForcedNextButtonTranslationId = 5081;
                }

                _backupTcSettings.ForcedNextButtonTranslationId = 8459;
                _backupVhdSettings.ForcedNextButtonTranslationId = 8459;
            }
            else
            {
                if (_backupSettings.IsStartTaskAfterSave)
                {
                    _backupTcSettings.ForcedNextButtonTranslationId = 5081;
                    _backupVhdSettings.ForcedNextButtonTranslationId = 5081;
                }
                else
                {
                    _backupTcSettings.ForcedNextButtonTranslationId = 10329;
                    _backupVhdSettings.ForcedNextButtonTranslationId = 10329;
                }
            }
        }

        /// <summary>
        /// Lets the progress page show details for the image being created; folder destinations
        /// need none.
        /// </summary>
        private void SetProgressDetailsDictionary()
        {
            if (_backupSettings.IsVhdDestination)
            {
                CreateVHDWizard.SetProgressDetailsDictionary(_progressPage, _backupVhdSettings);
            }
            else if (_backupSettings.IsTcDestination)
            {
                CreateTrueCryptImageWizard.SetProgressDetailsDictionary(_progressPage, _backupTcSettings);
            }
        }

        public override void MoveToNextPage(bool forced = false)
        {
            // For network targets, Next on the settings page commits the task, saves field states
            // and shows a wait dialog. Base navigation is not called, so the page does not change
            // here.
            if (_backupType.IsNetworkDeviceTarget && CurrentPage.Model is BackupSettingsVM)
            {
                //create task if connected to network device
                this.CommitNetworkBackupTask();
                this.SaveFieldStates();

                WaitDialog.ShowDialogStatic();
            }
            else
            {
                // Must run before GetNextPage below so that the image and mail pages' visibility
                // for this destination is already set.
                if (CurrentPage.Model == _backupSettings)
                    SetDestinationPages();

                // The task is saved when the progress page is entered. Without a container to
                // build that page is not shown, so the last input page enters it all the same.
                if (GetNextPage() == null && CurrentPage.Model != _progressPage &&
                    (forced || CurrentPage.Model.CanMoveToNextPage()))
                {
                    // OnShowPage branches on these flags, so they are set by hand before it is
                    // called directly, just as a normal forward move would set them.
                    DotNetCommon.BaseApp.NextPressed = true;
                    DotNetCommon.BaseApp.PreviousPressed = false;
                    var oldPage = CurrentPage;
                    oldPage.Model.OnHidePage();
                    CurrentPage = pages.Find(page => page.Model == _progressPage);
                    OnShowPage(CurrentPage, oldPage);
                    return;
                }

                base.MoveToNextPage(forced);
            }
        }

        /// <summary>
        /// When a network device was chosen, the device manager is told that task creation has
        /// finished; a COMException from that call is ignored.
        /// </summary>
        public override void OnCloseWizardFromTab()
        {
            if (_backupType.SelectedNetworkDevice != null)
            {
                try
                {
                    BaseDSServiceApp.networkDeviceManager.FinishBackupTaskCreation(
                        _backupType.SelectedNetworkDevice.Device.Id);
                }
                catch (COMException)
                {
                }
            }
        }

        public string SourcePath
        {
            get { return _backupSource.SourcePath; }
        }

        /// <summary>
        /// COMPUTER for local sources; for network sources the selected category's type, falling
        /// back to COMPUTER when no category is selected.
        /// </summary>
        public eFSCategory SourceCategoryType
        {
            get
            {
                eFSCategory type = eFSCategory.COMPUTER;

                if (_backupSource.IsNetworkDeviceTarget)
                {
                    type = _backupSource?.SelectedCategory?.Value?.Type ?? eFSCategory.COMPUTER;
                }

                return type;
            }
        }

        /// <summary>
        /// Returns the tasks held by the type page, as passed in through SetBackupTasks.
        /// </summary>
        public SortableObservableCollection<ObneVik.ViewModel.ImageCatalog.Items.Base.BaseBackupItem> BackupTasks()
        {
            return _backupType.BackupTasks();
        }

        /// <summary>
        /// Empty or null for a new local task; cleared after an edit is committed through the bus
        /// service.
        /// </summary>
        public string TaskGUID()
        {
            return _backupSource.TaskGUID;
        }
    }
}
