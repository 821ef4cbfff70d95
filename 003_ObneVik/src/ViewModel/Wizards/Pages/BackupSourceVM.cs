using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using DotNetCommon.FSExplorer;
using DotNetCommon.Utils;
using DotNetCommon.Utils.FileTransfer;
using DotNetCommon.ViewModel.Base;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using ElriNex;
using FileTransfer;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils;
using JalraLia.NET.Common.Utils.Clases;
using ObneVik.ViewModel.ImageCatalog.Items.Base;
using ObneVik.ViewModel.NetworkDeviceFiles.Base;
using ObneVik.ViewModel.NetworkDevices.Base;

namespace ObneVik.ViewModel.Wizards.Pages
{
    /// <summary>
    /// Source page of the backup wizard: a folder of this computer (with folders left out of it),
    /// or, for a network device, one of the categories the device sent and the files chosen in
    /// it. While shown it receives the device's backup-creation callbacks.
    /// </summary>
    public class BackupSourceVM : DTWizardPageBaseVM, IDisposable, IFSExplorerContainingVM, IFileTransferBackupTaskCreationEvents
    {
        private string _sourcePath;
        private ViewModelItem<NetDeviceCategory> _selectedCategory;
        private bool _isAllFiles = true;
        private RelayCommand _browseSourceCommand;
        private RelayCommand<BaseNetDeviceFileVM> _openFolderCommand;
        private readonly Localizable _selectUnselectAllLocalizable = new Localizable(0);

        public BackupSourceVM(DTWizardBase wizard)
            : base(wizard)
        {
            FSExplorerTransportForVM = new FSExplorerTransportForVM();
            ExceptionFolders = new List<string>();
            NetDeviceCategories = new ObservableCollection<ViewModelItem<NetDeviceCategory>>();
        }

        public BackupTypeVM BackupTypeVM { get; set; }

        public bool IsNetworkDeviceTarget
        {
            get { return BackupTypeVM.IsNetworkDeviceTarget; }
        }

        /// <summary>
        /// The task being edited; null for a new task.
        /// </summary>
        public BaseBackupItem EditableBackupItem { get; set; }

        /// <summary>
        /// False while the page holds a task being edited: it then keeps its values.
        /// </summary>
        public bool ShouldResetToDefaults { get; set; } = true;

        /// <summary>
        /// GUID of the task being edited; null or empty for a new task.
        /// </summary>
        public string TaskGUID { get; set; }

        /// <summary>
        /// The stored source of a network task being edited, written back unchanged.
        /// </summary>
        public string TmpNetworkEditSourcePath { get; set; }

        public FSExplorerTransportForVM FSExplorerTransportForVM { get; set; }

        /// <summary>
        /// The folder backed up; it is also the selection whose size the container pages use.
        /// </summary>
        public string SourcePath
        {
            get { return _sourcePath; }
            set
            {
                if (!SetProperty(ref _sourcePath, value, "SourcePath")) return;
                FSExplorerTransportForVM.SelectedItems.Clear();
                if (!string.IsNullOrEmpty(value))
                    FSExplorerTransportForVM.SelectedItems.Add(value);
                OnPropertyChanged("NextIsEnabled");
            }
        }

        /// <summary>
        /// Folders under the source that are not backed up.
        /// </summary>
        public List<string> ExceptionFolders { get; private set; }

        /// <summary>
        /// The folders left out, as the service keeps them: one path a line, UTF-16, in base64.
        /// </summary>
        public string GetExceptionFoldersInbase64()
        {
            return Convert.ToBase64String(Encoding.Unicode.GetBytes(string.Join("\n", ExceptionFolders)));
        }

        /// <summary>
        /// Null or empty text leaves no folder out.
        /// </summary>
        public void SetExceptionFoldersInbase64(string exceptions)
        {
            ExceptionFolders = string.IsNullOrEmpty(exceptions)
                ? new List<string>()
                : Encoding.Unicode.GetString(Convert.FromBase64String(exceptions))
                    .Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            OnPropertyChanged("ExceptionFolders");
        }

        public ICommand BrowseSourceCommand
        {
            get
            {
                return _browseSourceCommand ?? (_browseSourceCommand = new RelayCommand(() =>
                {
                    var path = DSUtils.BrowseFolder(SourcePath);
                    if (!string.IsNullOrWhiteSpace(path))
                        SourcePath = path;
                }));
            }
        }

        #region Network device

        /// <summary>
        /// The categories the device sent.
        /// </summary>
        public ObservableCollection<ViewModelItem<NetDeviceCategory>> NetDeviceCategories { get; private set; }

        public ViewModelItem<NetDeviceCategory> SelectedCategory
        {
            get { return _selectedCategory; }
            set
            {
                if (!SetProperty(ref _selectedCategory, value, "SelectedCategory")) return;
                // The category's files come back through OnRequestFoldersFinished.
                if (value != null)
                {
                    try
                    {
                        DotNetCommon.App.BaseDSServiceApp.networkDeviceManager.RequestFolders(value.Value.Device.Id, value.Value.CategoryPath);
                    }
                    catch (System.Runtime.InteropServices.COMException)
                    {
                        DotNetCommon.App.BaseDSServiceApp.OnServiceStopped();
                    }
                }
                EventAggregator.FireBackupSourceCategoryChanged();
                UpdateSelectUnselectAllLocalizable();
                UpdateNextIsEnabled();
            }
        }

        /// <summary>
        /// The whole category is backed up, else the files chosen in it.
        /// </summary>
        public bool IsAllFiles
        {
            get { return _isAllFiles; }
            set { if (SetProperty(ref _isAllFiles, value, "IsAllFiles")) UpdateNextIsEnabled(); }
        }

        /// <summary>
        /// Text of the button that selects or unselects every file of the category.
        /// </summary>
        public Localizable SelectUnselectAllLocalizable
        {
            get { return _selectUnselectAllLocalizable; }
        }

        /// <summary>
        /// Opening a folder of the category lists its files in place of the category's.
        /// </summary>
        public ICommand OpenFolderCommand
        {
            get
            {
                return _openFolderCommand ?? (_openFolderCommand = new RelayCommand<BaseNetDeviceFileVM>(file =>
                {
                    if (file != null && file.IsDirectory && SelectedCategory != null)
                        SelectedCategory.Value.OpenFolder(file);
                }));
            }
        }

        public void UpdateNextIsEnabled()
        {
            OnPropertyChanged("NextIsEnabled");
        }

        /// <summary>
        /// "Unselect all" while every file of the category is selected, else "Select all".
        /// </summary>
        public void UpdateSelectUnselectAllLocalizable()
        {
            var category = SelectedCategory?.Value;
            bool allSelected = category != null && category.Files.Count > 0 && category.Files.All(f => f.IsSelected);
            _selectUnselectAllLocalizable.TranslationId = allSelected
                ? (int)TranslationContainer.DTTranslationString.Unselect_All
                : (int)TranslationContainer.DTTranslationString.Select_All;
        }

        #endregion

        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            if (resetErrorState)
                ResetErrorState();

            if (IsNetworkDeviceTarget)
            {
                // An edited network task keeps its stored source.
                if (string.IsNullOrEmpty(TmpNetworkEditSourcePath)
                    && (SelectedCategory == null || (!IsAllFiles && SelectedCategory.Value.SelectedFiles.Count == 0)))
                {
                    ErrorText.TranslationId = (int)TranslationContainer.DTTranslationString.Backup_Empty_Source;
                    ErrorMessageImage = MessageBoxImage.Error;
                    return false;
                }
            }
            else if (!WizardPageValidations.IsDirectoryPathParamsValidAndExists(this, false, SourcePath))
            {
                return false;
            }

            return base.CanMoveToNextPage(false, notifyLinkedModel);
        }

        public override void SetInitialValues()
        {
            if (!ShouldResetToDefaults)
                return;
            base.SetInitialValues();
            SourcePath = null;
            ExceptionFolders = new List<string>();
            IsAllFiles = true;
            TmpNetworkEditSourcePath = null;
        }

        protected override void LoadFieldStates()
        {
            SetInitialValues();
        }

        public override void OnShowPage()
        {
            base.OnShowPage();
            FileTransferHelper.Instance.AddBackupEventHandler(this);
        }

        public override void OnHidePage()
        {
            base.OnHidePage();
            FileTransferHelper.Instance.RemoveBackupEventHandler(this);
        }

        public void Dispose()
        {
            FileTransferHelper.Instance.RemoveBackupEventHandler(this);
        }

        #region IFileTransferBackupTaskCreationEvents

        private bool IsSelectedDevice(string devId)
        {
            return BackupTypeVM.SelectedNetworkDevice?.Device.Id == devId;
        }

        public void OnBackupCreationInitStarted(string devId)
        {
        }

        public void OnBackupCreationInitFinished(string devId, string devName, int err)
        {
        }

        /// <summary>
        /// The categories of the selected device are offered; the first is chosen.
        /// </summary>
        public void OnBackupCategoriesGot(string devId, TFTCategoriesList catList, int err)
        {
            if (!IsSelectedDevice(devId) || err != 0)
                return;

            ThreadHelper.ExecuteInMainDispatcher(() =>
            {
                NetDeviceCategories.Clear();
                foreach (var category in NetDeviceCategory.ParseCategories(BackupTypeVM.SelectedNetworkDevice.Device, catList.bsCatList))
                    NetDeviceCategories.Add(new ViewModelItem<NetDeviceCategory>(category.Name, category));
                SelectedCategory = NetDeviceCategories.FirstOrDefault();
            });
        }

        public void OnBackupTaskCreationStarted(string devId, string devName)
        {
        }

        public void OnBackupTaskCreationFinished(string devId, int err)
        {
        }

        public void OnRequestFoldersStarted(string devId)
        {
        }

        /// <summary>
        /// The files of the folder opened in the selected category.
        /// </summary>
        public void OnRequestFoldersFinished(string devId, TFSList list, int err)
        {
            if (!IsSelectedDevice(devId) || err != 0 || SelectedCategory == null)
                return;

            ThreadHelper.ExecuteInMainDispatcher(() =>
            {
                SelectedCategory.Value.SetFiles(list);
                UpdateSelectUnselectAllLocalizable();
                UpdateNextIsEnabled();
            });
        }

        #endregion
    }
}
