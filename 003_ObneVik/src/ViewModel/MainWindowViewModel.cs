/*
 * Drives the main window: it holds what the window shows (the image catalog, or the home page with
 * an optional inner page in WorkContent) and one shared wizard host, and exposes one command per
 * task. Nearly every task command takes the same path: ActivateExistingWizard picks the wizard of
 * a ProjectType in WizardHost, then ShowWizard unhides the wizard panel and tells the wizard's
 * current page it is shown. HideWizard and RequestHideWizard undo this, optionally resetting a
 * wizard to its first page and raising WizardClosed through EventAggregator. The constructor
 * stores itself in the static Instance, so only the last view model built is reachable that way.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using ObneVik.ViewModel.ImageCatalog;
using ObneVik.ViewModel.ImageCatalog.Items;
using ObneVik.ViewModel.ImageCatalog.Items.Base;
using ObneVik.ViewModel.Wizards;
using ObneVik.View.ImageCatalog;
using DotNetCommon;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards.Base;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils.Clases;
using JalraLia.NET.Common.View.SecondaryWindows.DTMessageBox;
using ObneVik.Preferences;

namespace ObneVik.ViewModel
{
    /// <summary>
    /// Property setters raise change notification with the property name as a string, so renaming a
    /// property means renaming that string too.
    /// </summary>
    public class MainWindowViewModel : NotifyPropertyChangedObject
    {
        /// <summary>
        /// The view model of the main window; the app has one.
        /// </summary>
        public static MainWindowViewModel Instance { get; private set; }

        /// <summary>
        /// The home page: its view is the CurrentContent that shows it, its model is this view
        /// model, whose WorkContent the page shows.
        /// </summary>
        public ContentHost<MainWindowViewModel> HomeHost { get; }

        private object _workContent;
        /// <summary>
        /// WorkContent is the page shown inside the home page; null leaves the home page with its
        /// tiles. The setter compares references, so assigning the same object raises no change.
        /// </summary>
        public object WorkContent
        {
            get { return _workContent; }
            set
            {
                if (_workContent == value)
                    return;
                _workContent = value;
                OnPropertyChanged("WorkContent");
            }
        }

        private DTWizardViewModel _wizardHost;
        /// <summary>
        /// The setters of WizardHost, DevicesHost and ImageCatalogHost are private, and in this
        /// class only the constructor assigns them.
        /// </summary>
        public DTWizardViewModel WizardHost
        {
            get { return _wizardHost; }

            private set
            {
                if(_wizardHost == value)
                    return;
                _wizardHost = value;
                OnPropertyChanged("WizardHost");
            }
        }

        private DevicesViewModel _devicesHost;
        public DevicesViewModel DevicesHost
        {
            get { return _devicesHost; }

            private set
            {
                if (_devicesHost == value)
                    return;
                _devicesHost = value;
                OnPropertyChanged("DevicesHost");
            }
        }

        private CatalogListViewModel _imageCatalogHost;
        public CatalogListViewModel ImageCatalogHost
        {
            get { return _imageCatalogHost; }

            private set
            {
                if (_imageCatalogHost == value)
                    return;
                _imageCatalogHost = value;
                OnPropertyChanged("ImageCatalogHost");
            }
        }

        private object _currentContent;
        /// <summary>
        /// In this class CurrentContent is either ImageCatalogHost or HomeHost.View, which is this
        /// view model itself.
        /// </summary>
        public object CurrentContent
        {
            get { return _currentContent; }
            set
            {
                if (_currentContent == value)
                    return;
                _currentContent = value;
                OnPropertyChanged("CurrentContent");
            }
        }

        public static int MaxCntTabsAtOneMoment;

        #region ShowHelp

        private RelayCommand<string> _showHelp;
        public ICommand ShowHelpCommand { get { return _showHelp ?? (_showHelp = new RelayCommand<string>(ShowHelp)); } }

        /// <summary>
        /// The "global" parameter with the wizard panel open routes to the current wizard's own
        /// help command and stops there; every other case sends an analytics event and starts the
        /// help process.
        /// </summary>
        private void ShowHelp(string param)
        {
            if (WizardHost.IsHideWizardPanel == false && param != null && param == "global")
            {
                WizardHost.CurrentWizard.WizardHelpCommand.Execute(null);
                return;
            }

            // The analytics label is the current wizard's type name whenever a wizard is current,
            // even with the panel hidden; otherwise the fixed label stays.
            string wizardHelpSegment = "HotKeyOrMainMenu";
            if (WizardHost.CurrentWizard != null)
            {
                wizardHelpSegment = WizardHost.CurrentWizard.WizardType.ToString();
            }

            SenderGoogleAnalytics.SendMessageEvent("Wizards", wizardHelpSegment, "Help", 0);

            Process helpProcess = new Process
                        {
                            StartInfo = {FileName = "http://support.example/"}
                        };

            helpProcess.Start();
            // Dispose frees only the Process object; the program it started keeps running.
            helpProcess.Dispose();
        }
        #endregion

        #region Show preferences

        private RelayCommand _showPreferences;
        public ICommand ShowPreferencesCommand { get { return _showPreferences ?? (_showPreferences = new RelayCommand(() => ShowPreferences())); } }

        private void ShowPreferences()
        {
            // Opens preferences modally over the main window, so this call returns only after the
            // window closes.
            PreferencesWindow wnd = new PreferencesWindow(BaseApp.m_MainWnd);
            wnd.ShowDialog();
        }
        #endregion

        #region CreateVHD
        private RelayCommand _createVHD;
        public ICommand CreateVHDCommand { get { return _createVHD ?? (_createVHD = new RelayCommand(() => CreateVHD())); } }

        /// <summary>
        /// Like every task command below: ActivateExistingWizard must come first so that ShowWizard
        /// sees the chosen wizard as CurrentWizard and calls OnShowPage on its page.
        /// </summary>
        private void CreateVHD()
        {
            WizardHost.ActivateExistingWizard(ProjectType.CreateVHD);
            ShowWizard();
        }

        #endregion

        #region CreateTrueCrypt
        private RelayCommand _createTrueCrypt;
        public ICommand CreateTrueCryptCommand { get { return _createTrueCrypt ?? (_createTrueCrypt = new RelayCommand(() => CreateTrueCryptImage())); } }

        private void CreateTrueCryptImage()
        {
            WizardHost.ActivateExistingWizard(ProjectType.CreateTrueCryptImage);
            ShowWizard();
        }

        #endregion
        
        #region CreateRAM
        private RelayCommand _createRAM;
        public ICommand CreateRAMCommand { get { return _createRAM ?? (_createRAM = new RelayCommand(() => CreateRAM())); } }

        private void CreateRAM()
        {
            WizardHost.ActivateExistingWizard(ProjectType.CreateRAMDisc);
            ShowWizard();
        }

        #endregion

        #region ScanPC
        private RelayCommand _scanPC;
        public ICommand ScanPCCommand { get { return _scanPC ?? (_scanPC = new RelayCommand(() => ScanPC())); } }

        private void ScanPC()
        {
            WizardHost.ActivateExistingWizard(ProjectType.ScanThisPC);
            ShowWizard();
        }
        #endregion

        #region Burn image
        private RelayCommand _burnImage;
        public ICommand BurnImageCommand { get { return _burnImage ?? (_burnImage = new RelayCommand(() => BurnImage())); } }

        private void BurnImage()
        {
            WizardHost.ActivateExistingWizard(ProjectType.BurnImage);
            ShowWizard();
        }
        #endregion

        #region Write image USB
        private RelayCommand _writeImageUSBCommand;
        public ICommand WriteImageUSBCommand { get { return _writeImageUSBCommand ?? (_writeImageUSBCommand = new RelayCommand(WriteImageUSB)); } }

        private void WriteImageUSB()
        {
            WizardHost.ActivateExistingWizard(ProjectType.WriteImageUSB);
            ShowWizard();
        }
        #endregion

        #region Make image
        private RelayCommand _makeImage;
        public ICommand MakeImageCommand { get { return _makeImage ?? (_makeImage = new RelayCommand(() => MakeImage())); } }

        private void MakeImage()
        {
            WizardHost.ActivateExistingWizard(ProjectType.GrabImage);
            ShowWizard();
        }
        #endregion

        #region Convert image

        private RelayCommand _convertImage;
        public ICommand ConvertImageCommand { get { return _convertImage ?? (_convertImage = new RelayCommand(() => ConvertImage())); } }

        private void ConvertImage()
        {
            WizardHost.ActivateExistingWizard(ProjectType.ConvertImage);
            ShowWizard();
        }
        #endregion

        #region Create Data Image
        private RelayCommand _createDataImage;
        public ICommand CreateDataImageCommand { get { return _createDataImage ?? (_createDataImage = new RelayCommand(CreateDataImage)); } }

        private void CreateDataImage()
        {
            WizardHost.ActivateExistingWizard(ProjectType.CreateDataImage);
            ShowWizard();
        }
        #endregion

        #region Create Audio Image
        private RelayCommand _createAudioImage;
        public ICommand CreateAudioImageCommand {get { return _createAudioImage ?? (_createAudioImage = new RelayCommand(CreateAudioImage));}}

        private void CreateAudioImage()
        {
            WizardHost.ActivateExistingWizard(ProjectType.CreateAudioImage);
            ShowWizard();
        }
        #endregion

        #region Copy disc

        private RelayCommand _copyDisc;
        /// <summary>
        /// Because a can-execute delegate is passed, RelayCommand hooks its listeners to
        /// CommandManager.RequerySuggested.
        /// </summary>
        public ICommand CopyDiscCommand { get { return _copyDisc ?? (_copyDisc = new RelayCommand(() => CopyDisc(), () => CanCopyDisc)); } }

        private void CopyDisc()
        {
            WizardHost.ActivateExistingWizard(ProjectType.CopyDisc);
            ShowWizard();
        }

        /// <summary>
        /// Always true, so the copy command is always enabled.
        /// </summary>
        private bool CanCopyDisc { get { return true; } }
        #endregion

        #region Erase disc
        private RelayCommand _eraseDisc;
        public ICommand EraseDiscCommand { get { return _eraseDisc ?? (_eraseDisc = new RelayCommand(() => EraseDisc())); } }

        private void EraseDisc()
        {
            WizardHost.ActivateExistingWizard(ProjectType.EraseDisc);
            ShowWizard();
        }

        #endregion

        #region Burn data
        private RelayCommand _burnDataDisc;
        public ICommand BurnDataDiscCommand { get { return _burnDataDisc ?? (_burnDataDisc = new RelayCommand(() => BurnDataDisc())); } }
        private void BurnDataDisc()
        {
            WizardHost.ActivateExistingWizard(ProjectType.BurnData);
            ShowWizard();
        }
        #endregion

        #region Writing Protected Data
        private RelayCommand _writeProtectedData;
        public ICommand WriteProtectedDataCommand { get { return _writeProtectedData ?? (_writeProtectedData = new RelayCommand(() => WriteProtectedData())); } }
        private void WriteProtectedData()
        {
            WizardHost.ActivateExistingWizard(ProjectType.WriteProtectedData);
            ShowWizard();
        }
        #endregion
        
        #region Burn audio
        private RelayCommand _burnAudioDisc;
        public ICommand BurnAudioDiscCommand { get { return _burnAudioDisc ?? (_burnAudioDisc = new RelayCommand(() => BurnAudioDisc())); } }

        private void BurnAudioDisc()
        {
            WizardHost.ActivateExistingWizard(ProjectType.BurnAudio);
            ShowWizard();
        }
        #endregion

        private RelayCommand _mountAdvanced;
        public ICommand MountAdvancedCommand { get { return _mountAdvanced ?? (_mountAdvanced = new RelayCommand(() => MountAdvanced())); } }

        private void MountAdvanced()
        {
            WizardHost.ActivateExistingWizard(ProjectType.AdvancedMount);
            ShowWizard();
        }


        #region Hide wizard
        private RelayCommand _hideWizard;
        /// <summary>
        /// Calls HideWizard with its default false: the panel is hidden, WizardClosed is not raised
        /// and the wizard keeps its state.
        /// </summary>
        public ICommand HideWizardCommand { get { return _hideWizard ?? (_hideWizard = new RelayCommand(() => HideWizard())); } }
        #endregion

        #region Refresh
        private RelayCommand _refresh;
        public ICommand RefreshCommand { get { return _refresh ?? (_refresh = new RelayCommand(() => Refresh())); } }

        /// <summary>
        /// Refreshes whichever view is in front: the catalog when the wizard panel is hidden, the
        /// current wizard otherwise.
        /// </summary>
        private void Refresh()
        {
            if (WizardHost.IsHideWizardPanel == true)
            {
                ImageCatalogHost.Refresh();
            }
            else
            {
                // refresh current wizard state
                WizardHost.RefreshCurrentWizard();
            }
        }
        #endregion

        #region WritableROM
        private RelayCommand _writableROMCommand;
        public ICommand WritableROMCommand { get { return _writableROMCommand ?? (_writableROMCommand = new RelayCommand(WritableROM)); } }

        private void WritableROM()
        {
            WizardHost.ActivateExistingWizard(ProjectType.WritableROM);
            ShowWizard();
        }
        #endregion

        public MainWindowViewModel()
        {
            Instance = this;
            // The home page's view is this object, so SetFirstMainPage, ShowBackupTasks and
            // ShowISCSI put this view model in CurrentContent, with WorkContent as the inner page.
            HomeHost = new ContentHost<MainWindowViewModel>(this, this);
            WizardHost = new DTWizardViewModel();
            DevicesHost = new DevicesViewModel();

            // Both point at the shared catalog instance, so the window starts on the image
            // catalog.
            ImageCatalogHost = CatalogListViewModel.Instance;
            CurrentContent = CatalogListViewModel.Instance;
        }

        /// <summary>
        /// Shows the home page with its tiles.
        /// </summary>
        public void SetFirstMainPage()
        {
            // Clearing WorkContent leaves the home page without an inner page.
            WorkContent = null;
            CurrentContent = HomeHost.View;
        }

        private RelayCommand _showImageCatalog;
        /// <summary>
        /// Switches to the catalog without touching WorkContent or the wizard panel.
        /// </summary>
        public ICommand ShowImageCatalogCommand { get { return _showImageCatalog ?? (_showImageCatalog = new RelayCommand(() => CurrentContent = ImageCatalogHost)); } }

        private RelayCommand _showBackupTasks;
        public ICommand ShowBackupTasksCommand { get { return _showBackupTasks ?? (_showBackupTasks = new RelayCommand(ShowBackupTasks)); } }

        private void ShowBackupTasks()
        {
            // A new page object is built on each call, so the previous page's state is dropped and
            // WorkContent always raises a change.
            WorkContent = new FilesBackupUltraPage();
            CurrentContent = HomeHost.View;
        }

        private RelayCommand _showISCSI;
        public ICommand ShowISCSICommand { get { return _showISCSI ?? (_showISCSI = new RelayCommand(ShowISCSI)); } }

        private void ShowISCSI()
        {
            WorkContent = new ISCSICatalogUltraPage();
            CurrentContent = HomeHost.View;
        }

        /// <summary>
        /// Opens a backup wizard for a new task (backupItem null) or for editing the given one.
        /// </summary>
        public void CreateBackupWizard(IEnumerable backupTasks, BaseBackupItem backupItem)
        {
            // A backup wizard still at work is not replaced; the user is told it is busy.
            if (WizardHost.Wizards.TryGetValue(backupItem != null ? ProjectType.BackupEdit : ProjectType.Backup, out var oldWizard))
            {
                // CanClose false means the old wizard must stay; message 8825 has its {0} replaced
                // by that wizard's localized name.
                if (!oldWizard.CanClose())
                {
                    DTMessageBox.Show(DTLocalization.GetString(8825).Replace("{0}", oldWizard.WizardNameLocalizable.Value), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                // Only a wizard that agreed to close is destroyed before its replacement is built.
                WizardHost.DestroyWizard(oldWizard);
            }

            // The second argument is true when an existing item is being edited.
            var wizard = new BackupWizard(WizardHost, backupItem != null);
            wizard.SetBackupTasks(backupTasks);
            if (backupItem is NetworkBackupItem networkBackupItem)
            {
                // SetNetworkBackupItem can refuse; then nothing is registered or shown, though any
                // old wizard of this type was already destroyed above.
                if (!wizard.SetNetworkBackupItem(networkBackupItem))
                    return;
            }
            else
            {
                // as yields null both for a null backupItem and for an item of another type, so
                // SetBackupItem receives null in both cases.
                wizard.SetBackupItem(backupItem as BackupItem);
            }

            // The indexer adds or replaces the entry for this type, and the wizard instance itself
            // is then activated rather than looked up by type.
            WizardHost.Wizards[wizard.WizardType] = wizard;
            WizardHost.ActivateExistingWizard(wizard);
            ShowWizard();
        }

        public void RequestShowWizard(ProjectType wizardType)
        {
            // Selects the wizard only: unlike ShowWizard this neither unhides the panel nor calls
            // OnShowPage.
            WizardHost.ActivateExistingWizard(wizardType);
        }

        /// <summary>
        /// With resetWizard true, the wizard may refuse through CanClose, and then nothing happens
        /// at all; Wizards must then hold a wizard of that type.
        /// </summary>
        public void RequestHideWizard(ProjectType wizardType, bool resetWizard = false)
        {
            if (resetWizard)
            {
                if (!WizardHost.Wizards[wizardType].CanClose())
                    return;
            }

            // The panel is hidden only when this wizard is the one on show; its page gets
            // OnHidePage before the panel goes.
            if (WizardHost.CurrentWizard != null && WizardHost.CurrentWizard.WizardType == wizardType)
            {
                WizardHost.CurrentWizard.CurrentPage.Model.OnHidePage();
                // Passing resetWizard makes HideWizard raise WizardClosed too, so resetting the
                // shown wizard raises it here and again below.
                HideWizard(resetWizard);

            }

            if (resetWizard)
            {
                // The project is cleared and the wizard rewound to its first page whether or not
                // it was on show.
                WizardHost.Wizards[wizardType].ClearProject();
                WizardHost.Wizards[wizardType].CurrentPage = WizardHost.Wizards[wizardType].FirstPage;
                EventAggregator.FireWizardClosed(wizardType.ToString());
            }
        }

        /// <summary>
        /// Needs a CurrentWizard with a CurrentPage, as both are dereferenced without a check; the
        /// panel is unhidden before the page is told it is shown.
        /// </summary>
        public void ShowWizard()
        {

            WizardHost.IsHideWizardPanel = false;

            WizardHost.CurrentWizard.CurrentPage.Model.OnShowPage();
        }

        public void HideWizard(bool removeWizardProgressBar = false)
        {
            // Both branches hide the panel; the flag only adds WizardClosed for the current
            // wizard, if there is one, while WizardChanged with "IC" is raised in every case.
            if (removeWizardProgressBar)
            {
                if (WizardHost.CurrentWizard != null)
                    EventAggregator.FireWizardClosed(WizardHost.CurrentWizard.WizardType.ToString());
                WizardHost.IsHideWizardPanel = true;
            
            }
            else
            {
                WizardHost.IsHideWizardPanel = true;
            }
            EventAggregator.FireWizardChanged("IC");
        }
    }

    /// <summary>
    /// A page of the main window: the object shown for it and the model behind it.
    /// </summary>
    public class ContentHost<TModel>
    {
        /// <summary>
        /// View and Model are set only here, as their setters are private.
        /// </summary>
        public ContentHost(object view, TModel model)
        {
            View = view;
            Model = model;
        }

        public object View { get; private set; }

        public TModel Model { get; private set; }
    }
}
