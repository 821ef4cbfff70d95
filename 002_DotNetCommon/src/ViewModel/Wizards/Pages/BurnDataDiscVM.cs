/*
 * Builds the file tree for a data disc or disc image in a wizard page and checks that it fits
 * before the wizard moves on. Two trees are kept in step: ProjectTree is the engine tree that owns
 * the nodes, and fsTree is the FSTreeModel of FSItem objects the view binds to. The user adds
 * files, imports an image or a device's content, creates, renames, moves and removes items, and
 * marks a boot file. Selection state is split between CurrentNode, PreviousNode and the
 * SelectedItems list. SetAdvancedPage must run before most commands, since the DeviceInfo page
 * supplies the file system, burn or image mode, the device and the disc sizes. Space figures
 * change only through ChangeProgress, which either updates PlannedSpace here or hands the change
 * to OnProgressChanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using DotNetCommon.Enums;
using DotNetCommon.Utils;
using DotNetCommon.View.SecondaryWindows;
using DotNetCommon.ViewModel.Base;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using EngineLib;
using JalraLia.NET.Common.Utils;
using JalraLia.NET.Common.Utils.Clases;
using JalraLia.NET.Common.View.SecondaryWindows.DTMessageBox;
using JalraLia.NET.Common.View.SecondaryWindows.WaitDialog;
using Microsoft.Win32;
using Localization = JalraLia.NET.Common.Localization.DTLocalization;
using Application = System.Windows.Application;

namespace DotNetCommon.ViewModel.Wizards.Pages
{
    /// <summary>
    /// View-Model object for Data disc page
    /// </summary>
    public class BurnDataDiscVM : DeviceGraphicalInfo
    {

        /// <summary>
        /// 4GB  (4096MB)
        /// </summary>
        private const long SIZE_4GB = 4294967296L;

        /// <summary>
        /// 2GB (2048MB)
        /// </summary>
        private const long SIZE_2GB = 2147483648L;

        /// <summary>
        /// DVD (the size above which an imported DVD image is made for DVD DL)
        /// </summary>
        private const long SIZE_DVD = 4699123712L;

        /// <summary>
        /// Sort file asc/desc flag
        /// </summary>
        private bool _isDescendingName;

        /// <summary>
        /// Sort file asc/desc flag
        /// </summary>
        private bool _isDescendingSize;

        /// <summary>
        /// Tell which column's sort arrow is shown. SortTreeByName and SortTreeBySize each set
        /// their own flag and clear the other, so at most one arrow is visible.
        /// </summary>
        private bool _showDirectionName;
        private bool _showDirectionSize;
        private bool _isBootable;

        /// <summary>
        /// File system
        /// </summary>
        public FSTreeModel fsTree;

        /// <summary>
        /// Project Tree
        /// </summary>
        public readonly ITree ProjectTree;

        /// <summary>
        /// Device id from the last SetAdvancedPage call. A different id on the next call clears the
        /// project. It starts empty, which is also the id used when no physical device is selected,
        /// so the first call without a device clears nothing.
        /// </summary>
        private string _prevDeviceId = "";

        /// <summary>
        /// Selected node
        /// </summary>
        private FSItem _currentNode;

        /// <summary>
        /// Last Selected node
        /// </summary>
        private FSItem _previousNode;

        /// <summary>
        /// Advanced viewmodel
        /// </summary>
        private DeviceInfo _advancedPage;


        private bool _prevNeedErase = false;
        /// <summary>
        /// Root label as it stood after the last SetAdvancedPage. CanClearAll and ClearAllDisabled
        /// compare the current root name with it, so renaming the root alone counts as a change.
        /// </summary>
        private string _prevLabel;

        /// <summary>
        /// Indicates whether drag-n-drop mode is enabled.
        /// </summary>
        private bool _allowDrop;
        /// <summary>
        /// The same wrapper is handed to the FSTreeModel in the constructor, and it starts out
        /// wrapping null.
        /// </summary>
        public Wrapper<FrameworkElement> ElementToReturnFocusTo = new Wrapper<FrameworkElement>(null);

        /// <summary>
        /// Handler that takes over progress changes when set.
        /// </summary>
        public Action<bool, long, bool> OnProgressChanged;

        #region properties

        /// <summary>
        /// The item with keyboard focus and highlight, as distinct from the marked items in
        /// SelectedItems.
        /// </summary>
        public FSItem CurrentNode
        {
            get { return _currentNode; }
            set
            {
                // Setting the same item again does nothing and raises no notification.
                if (_currentNode == value) return;
                _currentNode = value;
                // This notification is raised before the null check, so clearing the current node
                // is announced too. Notifications for a non-null item follow further down.
                OnPropertyChanged("CurrentNode");
                if (_currentNode == null) return;
                // The new node gets the highlight and PreviousNode loses it. PreviousNode itself
                // is not reassigned here; SelectItem does that before it sets CurrentNode.
                _currentNode.bSelected = true;
                if (PreviousNode != null)
                    PreviousNode.bSelected = false;
                OnPropertyChanged("CurrentNode");
                OnPropertyChanged("IsMarkedAsBoot");
            }
        }

        /// <summary>
        /// Anchor of the selection. SelectItem moves the old CurrentNode here, and
        /// SelectItemShiftMode marks the range between this item and the clicked one.
        /// </summary>
        public FSItem PreviousNode
        {
            get { return _previousNode; }
            set
            {
                if (_previousNode == value) return;
                _previousNode = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether drag-n-drop mode is enabled.
        /// </summary>
        public bool AllowDrop
        {
            get { return _allowDrop; }
            set
            {
                _allowDrop = value;
                OnPropertyChanged("AllowDrop");
            }
        }

        /// <summary>
        /// Gets or sets the advanced page.
        /// </summary>
        public DeviceInfo AdvancedPage
        {
            get { return _advancedPage; }
            set
            {
                _advancedPage = value;
                // Each page assigned here gets its PostUpdateDiscInfo hook pointed at
                // SetDiscInfoStatus, so when that page refreshes its disc data, this page's info
                // panel is refreshed as well.
                _advancedPage.PostUpdateDiscInfo = SetDiscInfoStatus;
                OnPropertyChanged("AdvancedPage");
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is in edit mode.
        /// </summary>
        public bool IsTreeInEditMode
        {
            get
            {
                // True only while the current item is being renamed in place.
                return CurrentNode != null && CurrentNode.IsEditing;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is bootable.
        /// </summary>
        public bool IsBootable
        {
            get { return _isBootable; }
            set
            {
                if (_isBootable == value) return;
                _isBootable = value;
                OnPropertyChanged("IsBootable");
                // The boot state changes both the Next button's text and its style; see
                // SetNextButtonText and NextButtonStyle.
                SetNextButtonText();
                OnPropertyChanged("NextButtonStyle");
            }
        }

        public Visibility VisibilityBootableControls
        {
            get
            {
                // Boot controls are hidden only in the WriteProtectedData wizard and shown for
                // every other wizard type.
                return Wizard.WizardType == ProjectType.WriteProtectedData ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        private ImageSource _bootImageCheck;
        public ImageSource BootImageCheck
        {
            get { return _bootImageCheck; }
            set
            {
                if (_bootImageCheck == value) return;
                _bootImageCheck = value;
                OnPropertyChanged("BootImageCheck");
            }
        }
        private ImageSource _smallPageIco;
        public ImageSource SmallPageIco
        {
            get { return _smallPageIco; }
            set
            {
                if (_smallPageIco == value) return;
                _smallPageIco = value;
                OnPropertyChanged("SmallPageIco");
            }
        }

        /// <summary>
        /// Gets the create folder command.
        /// </summary>
        private RelayCommand _createFolderCommand;
        public ICommand CreateFolderCommand
        {
            get
            {
                // The command is made on the first get and reused after that. It has no CanExecute
                // predicate, so it is always enabled.
                if (_createFolderCommand == null) _createFolderCommand = new RelayCommand(() =>
                {
                    CreateFolder();
                });
                return _createFolderCommand;
            }
        }



        /// <summary>
        /// Adds a folder under the current item, or under the root item fsTree.Root[0] when nothing
        /// is current. The current item's flags are cleared and the whole selection dropped. The
        /// new folder is then expanded, put into edit mode and made the only selection, so the user
        /// can type its name straight away.
        /// </summary>
        private void CreateFolder()
        {
            var parent = fsTree.Root[0];
            if (CurrentNode != null)
            {
                CurrentNode.bSelected = false;
                CurrentNode.IsMarked = false;
                parent = CurrentNode;
                DeSelectAll();
            }
            // The new folder gets a localized default name.
            var child = fsTree.CreateFolder(parent, Localization.GetString(5172));
            parent.IsExpanded = true;
            child.bSelected = true;
            child.IsExpanded = true;
            child.IsEditing = true;
            SelectItem(child);
        }



        /// <summary>
        /// Add files command.
        /// </summary>
        private RelayCommand _addFilesCommand;
        public ICommand AddFilesCommand
        {
            get
            {
                // CanAddFiles is always true, so this command is never disabled.
                if (_addFilesCommand == null) _addFilesCommand = new RelayCommand(() => { AddFiles(); }, () => CanAddFiles);
                return _addFilesCommand;
            }
        }

        private void AddFiles()
        {
            // Offers all files (*.*). The result goes to the StringCollection overload, which does
            // the adding on a worker thread.
            var files = EngineHelper.ShowOpenDialog(BaseApp.langManager.GetString(4042) + "(*.*)|*.*||", BaseApp.langManager.GetString(8367));

            if (files != null)
            {
                AddFiles(files);
            }
            // Drop is switched on and NextIsEnabled is re-announced whether or not any files were
            // chosen.
            AllowDrop = true;
            OnPropertyChanged("NextIsEnabled");
        }

        private bool CanAddFiles => true;

        /// <summary>
        /// Import from image command.
        /// </summary>
        private RelayCommand _importFromImageCommand;
        public ICommand ImportFromImageCommand
        {
            // The command is made lazily on the first get, the same way as the other commands.
            get { return _importFromImageCommand ?? (_importFromImageCommand = new RelayCommand(ImportFromImage, () => CanImportFromImage)); }
        }



        /// <summary>
        /// Drop is switched off while the file dialog is open. The filter lists every disc image
        /// type except audio. OnImageImport starts the import on another thread, so this method
        /// returns before the import is done.
        /// </summary>
        private void ImportFromImage()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = EngineHelper.GetReadImageMask(ImagesType.AllDiscImagesExcludeAudio);
            dlg.CheckFileExists = true;
            AllowDrop = false;
            bool? result = dlg.ShowDialog();
            if (result == true)
            {
                OnImageImport(dlg.FileName);
            }
            AllowDrop = true;
            OnPropertyChanged("NextIsEnabled");
        }

        private bool CanImportFromImage => true;

        /// <summary>
        /// Remove Item command.
        /// </summary>
        private RelayCommand _removeCommand;
        public ICommand RemoveItemCommand
        {
            get
            {
                if (_removeCommand == null) _removeCommand = new RelayCommand(() => { RemoveItem(); }, () => CanRemoveItem);
                return _removeCommand;
            }
        }

        /// <summary>
        /// Removes every marked item after the user confirms. A No answer only refreshes the
        /// command states. Before removing, it picks the item to select afterwards, then subtracts
        /// the size that was freed from the planned space.
        /// </summary>
        private void RemoveItem()
        {
            if (SelectedItems.Count != 0)
            {
                var response = DTMessageBox.Show(Wizard.WizardWindow, Localization.GetString(526), MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (response != MessageBoxResult.Yes)
                {
                    OnCanExecuteButtonsChanged();
                    return;
                }
                var projectSizeBefore = fsTree.ProjectSize;
                // The successor is found from the last flagged item in display order. When that
                // item is last in the list, the code walks back to the nearest unflagged item,
                // stopping at index 0. Otherwise it takes the item just after it. Example: with
                // [root, A, B*, C*] (* flagged), C at index 3 is last, so the walk passes B and
                // stops at A. With [root, A*, B], it picks B.
                var nextSelectedItem = fsTree.GetAllItems().Last(x => x.bSelected || x.IsMarked);

                var currentIndex = fsTree.GetAllItems().ToList().IndexOf(nextSelectedItem);
                if (currentIndex == fsTree.GetAllItems().ToList().Count - 1)
                {
                    while (
                        (nextSelectedItem.IsMarked == true ||
                         nextSelectedItem.bSelected == true)
                        &&
                        currentIndex > 0
                        )
                    {
                        currentIndex--;
                        nextSelectedItem = fsTree.GetAllItems().ToList().ElementAt(currentIndex);
                    }

                    nextSelectedItem = fsTree.GetAllItems().ToList().ElementAt(currentIndex);
                }
                else
                {
                    nextSelectedItem = fsTree.GetAllItems().ToList().ElementAt(currentIndex + 1);
                }

                // Only IsMarked items are removed; an item that is only highlighted (bSelected)
                // stays.
                var itemsToRemove = fsTree.GetAllItems(false).Where(item => item.IsMarked).ToList();

                itemsToRemove.ForEach(item =>
                {
                    // A boot-marked item goes through MarkItemAsBoot before it is removed, and
                    // IsBootable is taken from the item's flag after that call, so removing the
                    // boot file updates the page's boot state.
                    if (item.IsMarkedAsBoot)
                    {
                        fsTree.MarkItemAsBoot(item);
                        IsBootable = item.IsMarkedAsBoot;
                    }
                    fsTree.Remove(item);
                });
                // The first item in the list, the root, loses its highlight.
                fsTree.GetAllItems().ToList().ElementAt(0).bSelected = false;
                // The chosen successor becomes the only selection if it still exists. Otherwise
                // the code falls back to one of the removed list's entries, and clears the
                // selection when that entry is no longer in the tree.
                if (fsTree.GetAllItems().ToList().IndexOf(nextSelectedItem) >= 0)
                {
                    SelectItem(nextSelectedItem, true);
                    CurrentNode = nextSelectedItem;
                }
                else
                {
                    if (SelectedItems.Count > 0)
                    {
                        CurrentNode = itemsToRemove.ElementAt(SelectedItems.Count - 1);
                    }

                    if (fsTree.GetAllItems().ToList().IndexOf(CurrentNode) < 0)
                    {
                        CurrentNode = null;
                        DeSelectAll();
                    }
                }
                // The freed size is the difference in project size. Example: 500 MB before and 380
                // MB after gives 120 MB, which is subtracted from the planned space.
                var removedProjectSize = projectSizeBefore - fsTree.ProjectSize;
                ChangeProgress(false, removedProjectSize);
                OnCanExecuteButtonsChanged();
            }
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this reads as (a current node that is not the
        /// root, with at least one selection) or more than one selection. So the root alone cannot
        /// be removed, but the root together with another marked item can.
        /// </summary>
        private bool CanRemoveItem => CurrentNode != null && (CurrentNode != fsTree.Root[0] && SelectedItems.Count > 0) || SelectedItems.Count > 1;

        /// <summary>
        /// Rename Item command.
        /// </summary>
        private RelayCommand _renameCommand;
        public ICommand RenameItemCommand
        {
            get
            {
                // Renaming needs a current node and at least one selected item.
                if (_renameCommand == null) _renameCommand = new RelayCommand(() => { RenameItem(); }, () => CanRename);
                return _renameCommand;
            }
        }

        /// <summary>
        /// Renames the item.
        /// </summary>
        private void RenameItem()
        {
            if (CurrentNode != null)
            {
                // The current item becomes the only selection before it enters edit mode, so no
                // other item stays in edit mode.
                SelectItem(CurrentNode, true);
                CurrentNode.IsEditing = true;
            }
        }

        private bool CanRename => CurrentNode != null && SelectedItems.Count >= 1;

        /// <summary>
        /// Clear All command.
        /// </summary>
        private RelayCommand _clearAllCommand;
        public ICommand ClearAllCommand
        {
            get
            {
                if (_clearAllCommand == null) _clearAllCommand = new RelayCommand(() => { ClearAll(); }, () => CanClearAll);
                return _clearAllCommand;
            }
        }

        /// <summary>
        /// After the user confirms, both trees are emptied and SetAdvancedPage runs again with the
        /// same page. That reloads the device content in Continue mode, or gives a fresh label
        /// otherwise, and it resets the baseline label.
        /// </summary>
        private void ClearAll()
        {
            var response = DTMessageBox.Show(Wizard.WizardWindow, Localization.GetString(8079), MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (response == MessageBoxResult.Yes)
            {
                Clear();
                SetAdvancedPage(AdvancedPage);
            }
        }

        private bool CanClearAll
        {
            get
            {
                // Enabled when the project has content or the root label differs from the one set
                // by the last SetAdvancedPage. This is the same test as ClearAllDisabled,
                // inverted.
                return ProjectIsChanged() || fsTree.Root[0].FileName != _prevLabel;
            }
        }

        /// <summary>
        /// Mark as boot command.
        /// </summary>
        private RelayCommand _markAsBootCommand;
        public ICommand MarkAsBootCommand
        {
            get
            {
                if (_markAsBootCommand == null) _markAsBootCommand = new RelayCommand(() => { MarkAsBoot(); }, () => CanMarkAsBoot);
                return _markAsBootCommand;
            }
        }

        /// <summary>
        /// MarkItemAsBoot is called on the current item, and IsBootable then follows that item's
        /// IsMarkedAsBoot flag, which also updates the Next button.
        /// </summary>
        private void MarkAsBoot()
        {
            if (CurrentNode != null)
            {
                fsTree.MarkItemAsBoot(CurrentNode);
                IsBootable = CurrentNode.IsMarkedAsBoot;
            }
        }

        /// <summary>
        /// Only a file that is not the root item can be marked as boot; folders are excluded.
        /// </summary>
        private bool CanMarkAsBoot => CurrentNode != null && CurrentNode != fsTree.Root[0] && !CurrentNode.isFolder;

        #endregion

        /// <summary>
        /// Both arrow images are looked up once, when the object is built. A missing resource
        /// leaves the field null, and no arrow is drawn.
        /// </summary>
        private readonly ImageSource _sortDescendingIconSource = Application.Current.TryFindResource("Descending") as ImageSource;
        private readonly ImageSource _sortAscendingIconSource = Application.Current.TryFindResource("Ascending") as ImageSource;

        /// <summary>
        /// Items currently marked. SelectAll and DeSelectAll replace this list with a new instance,
        /// so a reference to the old list goes stale.
        /// </summary>
        public List<FSItem> SelectedItems = new List<FSItem>();

        /// <summary>
        /// Initializes a new instance of the BurnDataDiscVM class.
        /// </summary>
        public BurnDataDiscVM(DTWizardBase wizard, bool isBurnMode = true, bool isEditMode = false)
         : base(wizard)
        {
            // Both sort directions start ascending, with no arrow shown.
            _isDescendingName = false;
            _isDescendingSize = false;
            _showDirectionName = false;
            _showDirectionSize = false;
            AllowDrop = true;
            // The engine tree must exist first, because the display model wraps it together with
            // the wizard window and the focus wrapper.
            ProjectTree = BaseApp.daemonEngine.CreateFilesTree();
            fsTree = new FSTreeModel(ProjectTree, Wizard.WizardWindow, ElementToReturnFocusTo);

            // The page title and small icon depend on the wizard type. Any type other than
            // BurnData and WriteProtectedData gets the third title and icon.
            if (Wizard.WizardType == ProjectType.BurnData)
            {
                PageName.TranslationId = 8466;

                SmallPageIco = Application.Current.TryFindResource("IcoSmallBurnData") as ImageSource;
            }
            else if (Wizard.WizardType == ProjectType.WriteProtectedData)
            {
                PageName.TranslationId = 8850;

                SmallPageIco = Application.Current.TryFindResource("IcoSmallWriteProtectedData") as ImageSource;
            }
            else
            {
                PageName.TranslationId = 8473;
                SmallPageIco = Application.Current.TryFindResource("IcoSmallEditImage") as ImageSource;
            }

        }

        /// <summary>
        /// Called when page is show.
        /// </summary>
        public override void OnShowPage()
        {
            // The advanced page first refreshes its own visibility and disc data; through the hook
            // set in the AdvancedPage setter, that ends in SetDiscInfoStatus. This page then
            // refreshes its status and graphic before the base class runs.
            if (AdvancedPage != null)
            {
                AdvancedPage.AdvancedPanelFireVisibilityPropertiesChanged();
                if (AdvancedPage.PostUpdateDiscInfo != null)
                    AdvancedPage.PostUpdateDiscInfo();
            }

            SetDiscInfoStatus();
            RefreshDeviceGraphicalInfo();
            base.OnShowPage();
        }

        /// <summary>
        /// Called when page is hide.
        /// </summary>
        public override void OnHidePage()
        {
            base.OnHidePage();
        }

        /// <summary>
        /// Moves to the next page command execute.
        /// </summary>
        /// <returns></returns>
        public override bool MoveNextPageCommandExecute()
        {
            // Runs the checks in order before moving on. An empty project is refused, with a
            // message that depends on burn or image mode. Then space is checked, then the file
            // sizes against the file system. Finally the root label is copied to the engine tree.
            if (!ProjectIsChanged())
            {
                if (AdvancedPage.IsBurnMode)
                    DTMessageBox.Show(Wizard.WizardWindow, Localization.GetString(8236), MessageBoxButton.OK, MessageBoxImage.Hand);
                else
                    DTMessageBox.Show(Wizard.WizardWindow, Localization.GetString(8364), MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            // The project is too large when PlannedSpace is not below MaxSpace or ExceededSpace is
            // positive. Burning or writing to USB is refused. Making an image only asks for
            // confirmation, since the image can target a disc type of its own.
            if (!CheckAvailableDiscSpace() || ExceededSpace > 0)
            {
                if (AdvancedPage.IsBurnMode || AdvancedPage.IsUsbMode)
                {
                    DTMessageBox.Show(Wizard.WizardWindow, Localization.GetString(4438), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }
                var msg = Localization.GetString(8704);
                try
                {
                    // The question is formatted with the target disc type's name. If formatting
                    // throws, the unformatted localized text is used instead.
                    msg = string.Format(Localization.GetString(8704), AdvancedPage.ImageTargetDiscType.DisplayName);
                }
                catch (Exception)
                {
                }


                var response = DTMessageBox.Show(Wizard.WizardWindow, msg, MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (response != MessageBoxResult.Yes)
                    return false;
            }

            #region Check file size vs file system
            // These limits apply only when the file system is not UDF. A file above SIZE_4GB is
            // refused; a file above SIZE_2GB needs confirmation. Example: a 3 GB file (3221225472
            // bytes) is above 2147483648 but not above 4294967296, so the user is asked. With UDF,
            // both checks are skipped.
            var maxFileSize = fsTree.GetMaxFileSize();
            if (AdvancedPage.CurrentFileSystem.Value != DiskFileSystemType.fsUDF && maxFileSize > SIZE_4GB)
            {
                DTMessageBox.Show(Wizard.WizardWindow, Localization.GetString(8157), MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            // Zero means no confirmation is needed.
            int confirmTextId = 0;
            if (AdvancedPage.CurrentFileSystem.Value != DiskFileSystemType.fsUDF && maxFileSize > SIZE_2GB)
                confirmTextId = 8158;

            if (confirmTextId != 0)
            {
                var response = DTMessageBox.Show(Wizard.WizardWindow, Localization.GetString(confirmTextId), MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (response != MessageBoxResult.Yes)
                {
                    return false;
                }

            }
            #endregion

            // The user renames the disc through the root item of fsTree, so the label is copied
            // into the engine tree only now, just before the base class continues.
            ProjectTree.Label = fsTree.Root[0].FileName;
            return base.MoveNextPageCommandExecute();
        }

        /// <summary>
        /// Sets the disc page.
        /// </summary>
        /// <param name="page">The advanced page.</param>
        public void SetAdvancedPage(DeviceInfo page)
        {
            // Links the page, then rebuilds the project for its device and mode while a wait
            // dialog is shown. Imported nodes are always dropped. The whole project is cleared
            // when the device id differs from the previous call. The device id is empty when no
            // physical device is selected.
            AdvancedPage = page;
            if (page == null) return;
            var deviceId = "";
            if (AdvancedPage.CurrentPhysicalDevice != null && AdvancedPage.CurrentPhysicalDevice.Value != null)
                deviceId = AdvancedPage.CurrentPhysicalDevice.Value.GetDeviceId();

            WaitDialog.ShowDialogStatic(Localization.GetString(8081));

            ProjectTree.DeleteAllImported();

            if (_prevDeviceId != deviceId)
            {
                Clear();
            }

            // In Continue mode with a device, the device's existing tree is imported into
            // ProjectTree. CReplaceOptions handles name clashes against the wizard window, and the
            // disc label is taken from the device.
            if (AdvancedPage.CurrentProjectContinuationMode == ProjectContinuationMode.Continue && AdvancedPage.CurrentPhysicalDevice != null && AdvancedPage.CurrentPhysicalDevice.Value != null)
            {
                var mediaManager = BaseApp.daemonEngine.GetMediaManager();
                byte isDataProtected = 0;
                IReplaceItemEvents replaceEvents = new CReplaceOptions(Wizard.WizardWindow);
                mediaManager.ImportTreeFromDevice(ProjectTree, AdvancedPage.CurrentPhysicalDevice.Value, replaceEvents, ref isDataProtected);
                fsTree.Root[0].FileName = ProjectTree.Label;
                INodeList nodeList;
                ProjectTree.GetRootNodeList(out nodeList);
                long projectSize, plannedSpace;
                uint dirsCount, filesCount;
                nodeList.GetFullSize(out projectSize, out plannedSpace, out dirsCount, out filesCount);
                DisplayTree();
            }
            else
            {
                // In every other case, the planned space is reset to the size of whatever nodes
                // remain after the imported ones are removed, and the root gets a newly generated
                // label.
                ProjectTree.DeleteAllImported();
                INodeList rootNodeList;
                ProjectTree.GetRootNodeList(out rootNodeList);
                long projectSize, plannedSpace;
                uint dirsCount, filesCount;
                rootNodeList.GetFullSize(out projectSize, out plannedSpace, out dirsCount, out filesCount);
                PlannedSpace = projectSize;
                fsTree.Root[0].FileName = fsTree.NewLabel();
                DisplayTree();
            }

            // These values become the baseline for CanClearAll and ClearAllDisabled, and for the
            // device comparison on the next call.
            _prevLabel = fsTree.Root[0].FileName;
            _prevNeedErase = AdvancedPage.NeedErase;
            _prevDeviceId = deviceId;
            WaitDialog.TryCloseWaitDialog();
        }

        /// <summary>
        /// Checks that project is changed
        /// </summary>
        /// <returns>true if project changed (there are some files at tree)</returns>
        public bool ProjectIsChanged()
        {
            // An empty root list means nothing is planned. A non-zero planned space means
            // something is. Otherwise, the tree is searched for new zero-size items. Example: a
            // project holding only a new empty folder has planned space 0, and HasPlannedItems
            // finds the folder.
            INodeList rootNodeList;
            ProjectTree.GetRootNodeList(out rootNodeList);
            int count = 0;
            rootNodeList.Count(out count);
            if (count == 0)
            {
                return false;
            }
            long projectSize = 0, plannedSpace = 0;
            uint dirsCount = 0, filesCount = 0;
            rootNodeList.GetFullSize(out projectSize, out plannedSpace, out dirsCount, out filesCount);
            if (plannedSpace != 0)
            {
                return true;
            }
            if (HasPlannedItems(rootNodeList))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Walks the node list, and the lists below it, looking for nodes that are neither burnt,
        /// imported nor picked up.
        /// </summary>
        private bool HasPlannedItems(INodeList rootNodeList)
        {
            // Walks depth first. Each node's child list is searched whether or not the node itself
            // is new, so a new empty folder inside an imported folder is still found.
            int count;
            rootNodeList.Count(out count);
            for (int i = 0; i < count; ++i)
            {
                INode node;
                rootNodeList.GetItem(i, out node);
                if (!node.Burnt && !node.Imported && !node.PickedUp)
                {
                    long plannedSpace, size;
                    node.GetSize(out plannedSpace, out size);
                    // A new node with zero planned space (an empty folder or file) is a planned item.
                    if (plannedSpace == 0)
                        return true;
                }

                // A null child list ends this branch of the walk.
                INodeList nodeList;
                node.GetNodeList(out nodeList);
                if (nodeList != null && HasPlannedItems(nodeList))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets a value indicating whether clearing all is disabled.
        /// </summary>
        /// <returns></returns>
        public bool ClearAllDisabled()
        {
            // Same test as CanClearAll, inverted.
            if (ProjectIsChanged() || fsTree.Root[0].FileName != _prevLabel) return false;
            return true;
        }

        /// <summary>
        /// A project with content asks before closing unless silent. No keeps the page open;
        /// otherwise the project is cleared and the page may close. An empty project is cleared
        /// only in New mode, so in Continue mode the tree is left in place.
        /// </summary>
        public override bool CanClose(bool silent)
        {
            if (ProjectIsChanged())
            {
                var exitQuestion = Localization.GetString(4056);
                if (!silent && DTMessageBox.Show(Wizard.WizardWindow, exitQuestion, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                {
                    return false;
                }
                Clear();
                return true;
            }
            if (AdvancedPage != null && AdvancedPage.CurrentProjectContinuationMode == ProjectContinuationMode.New)
                Clear();
            return true;
        }

        /// <summary>
        /// Selection is dropped first, while the fsTree items still exist. Then the engine tree is
        /// emptied, then the display tree. The boot state is reset, and the planned space is
        /// overwritten with 0, or that value is handed to OnProgressChanged with overwrite set.
        /// </summary>
        public void Clear()
        {
            DeSelectAll();
            if (ProjectTree != null)
                ProjectTree.DeleteAll();
            if (fsTree != null)
            {
                fsTree.RemoveAll();
                fsTree.ClearTree();
            }
            IsBootable = false;
            _prevNeedErase = false;
            ChangeProgress(false, 0, true);
        }

        /// <summary>
        /// Displays the tree.
        /// </summary>
        public void DisplayTree()
        {
            // The engine tree is sorted, then the display tree is rebuilt from the root node list.
            // The selection list is emptied because the displayed items are replaced.
            ProjectTree.SortTree();
            INodeList rootNodeList;
            ProjectTree.GetRootNodeList(out rootNodeList);
            fsTree.RemoveAll();
            SelectedItems.Clear();
            fsTree.DisplayTree(null, rootNodeList);
            // The root label is reapplied from the engine tree after the rebuild.
            fsTree.Root[0].FileName = ProjectTree.Label;
        }

        /// <summary>
        /// Sort tree by size.
        /// </summary>
        public void SortTreeBySize()
        {
            // Sorts with the current flag, then flips it, so clicks alternate. Example: the first
            // click sorts ascending (false) and sets the flag to true, so the next click sorts
            // descending.
            fsTree.SortBySize(_isDescendingSize);
            _showDirectionSize = true;
            _showDirectionName = false;
            OnPropertyChanged("SortSizeDirectionImageSource");
            OnPropertyChanged("SortNameDirectionImageSource");
            _isDescendingSize = !_isDescendingSize;
        }

        /// <summary>
        /// Sort tree by name
        /// </summary>
        public void SortTreeByName()
        {
            fsTree.SortByName(_isDescendingName);
            _showDirectionName = true;
            _showDirectionSize = false;
            OnPropertyChanged("SortSizeDirectionImageSource");
            OnPropertyChanged("SortNameDirectionImageSource");
            _isDescendingName = !_isDescendingName;
        }

        /// <summary>
        /// Called when image is imported.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public void OnImageImport(string fileName)
        {
            // The import runs on a new thread and the caller returns at once; OnImageImportThread
            // sends its engine and UI work back to the main dispatcher.
            new System.Threading.Thread(() => OnImageImportThread(fileName)).Start();
        }

        /// <summary>
        /// Project size used as the base for the next size change. AddFiles records it before
        /// adding, ChangeProgress resets it to the current size, and the image import adds the
        /// difference between the two.
        /// </summary>
        long m_PrevProjectSize;

        /// <summary>
        /// Each step runs on the main dispatcher in turn. First the wait dialog is shown and the
        /// media manager fetched. Then the image's tree is imported, asking for a password if
        /// needed. In the image wizard, the target disc type is then set from the image's media
        /// type. The tree is shown again, the added size is counted and the boot state updated, and
        /// finally the dialog is closed.
        /// </summary>
        public void OnImageImportThread(string fileName)
        {
            IMediaManager spMediaManager = null;
            string mainText = null;
            ThreadHelper.ExecuteInMainDispatcher(() =>
            {
                mainText = Localization.GetString(8081) + "...";
                WaitDialog.ShowDialogStatic(mainText, null, null, false, true, null);
                spMediaManager = BaseApp.daemonEngine.GetMediaManager();
            });

            // The first attempt is made with an empty password.
            string bsPassword = string.Empty;
            DiskFileSystemType fileSystem;
            int bAdditionalInfoPresent;
            MediaType mediaType = MediaType.dtMediaTypeUnknown;
            var replaceOptions = new CReplaceOptions(BaseApp.m_MainWnd);
            ThreadHelper.ExecuteInMainDispatcher(() =>
            {
                if (spMediaManager != null)
                {
                    try
                    {
                        spMediaManager.ImportTree(fileName, ProjectTree, bsPassword, replaceOptions, out fileSystem, out bAdditionalInfoPresent, out mediaType);

                    }
                    catch (UnauthorizedAccessException)
                    {
                        WaitDialog.TryCloseWaitDialog();
                        // The password loop ends when the user cancels (RequestPassword gives
                        // null), when an import succeeds (the password is set to null), or when
                        // any other error is shown. A wrong password closes the dialog and asks
                        // again.
                        bsPassword = DevicePasswordRequest.RequestPassword();
                        while (bsPassword != null)
                        {
                            ThreadHelper.ExecuteInMainDispatcher(() =>
                            {
                                if (spMediaManager != null)
                                {
                                    try
                                    {
                                        WaitDialog.ShowDialogStatic(mainText, null, null, false, true, null);
                                        spMediaManager.ImportTree(fileName, ProjectTree, bsPassword, replaceOptions, out fileSystem, out bAdditionalInfoPresent, out mediaType);
                                        bsPassword = null;
                                    }
                                    catch (UnauthorizedAccessException)
                                    {
                                        WaitDialog.TryCloseWaitDialog();
                                        bsPassword = DevicePasswordRequest.RequestPassword();
                                    }
                                    catch (Exception e)
                                    {
                                        bsPassword = null;
                                        WaitDialog.TryCloseWaitDialog();
                                        DTMessageBox.Show(Wizard.WizardWindow, e.Message, MessageBoxButton.OK, MessageBoxImage.Hand);
                                    }
                                }
                            });
                        }
                    }
                    catch (Exception e)
                    {
                        WaitDialog.TryCloseWaitDialog();
                        DTMessageBox.Show(Wizard.WizardWindow, e.Message, MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
            });

            ThreadHelper.ExecuteInMainDispatcher(() =>
            {
                // Only the image-creation wizard adapts its target disc type. The unknown media
                // type leaves it unchanged, and any media type not listed here throws
                // ArgumentOutOfRangeException.
                if (Wizard is CreateDataImageWizard)
                {
                    switch (mediaType)
                    {
                        case MediaType.dtMediaTypeUnknown:
                            break;
                        case MediaType.dtMediaTypeCDROM:
                        case MediaType.dtMediaTypeCD_R:
                        case MediaType.dtMediaTypeCD_RW:
                            // CD media types choose the CD target.
                            AdvancedPage.ImageTargetDiscType = AdvancedPage.AvailableTargetDiscTypes.FirstOrDefault(item => item.Value == DiscType.CD);
                            break;
                        case MediaType.dtMediaTypeDVD_ROM:
                        case MediaType.dtMediaTypeDVD_RAM:
                        case MediaType.dtMediaTypeDVD_R:
                        case MediaType.dtMediaTypeDVD_RW:
                        case MediaType.dtMediaTypeDVDpR:
                        case MediaType.dtMediaTypeDVDpRW:
                        case MediaType.dtMediaTypeDDCD:
                        case MediaType.dtMediaTypeDDCD_R:
                        case MediaType.dtMediaTypeDDCD_RW:
                            long projectSize = 0;
                            ThreadHelper.ExecuteInMainDispatcher(() =>
                            {
                                projectSize = fsTree.ProjectSize;
                            });
                            // DVD and DDCD media choose DVD or DVD_DL by project size. Example: a
                            // 5000000000-byte project is above 4699123712 and gets DVD_DL.
                            if (projectSize > SIZE_DVD)
                                AdvancedPage.ImageTargetDiscType = AdvancedPage.AvailableTargetDiscTypes.FirstOrDefault(item => item.Value == DiscType.DVD_DL);
                            else
                                AdvancedPage.ImageTargetDiscType = AdvancedPage.AvailableTargetDiscTypes.FirstOrDefault(item => item.Value == DiscType.DVD);
                            break;
                        case MediaType.dtMediaTypeBDROM:
                        case MediaType.dtMediaTypeBD_R:
                        case MediaType.dtMediaTypeBD_RE:
                        case MediaType.dtMediaTypeHD_DVD_ROM:
                        case MediaType.dtMediaTypeHD_DVD_RAM:
                        case MediaType.dtMediaTypeHD_DVD_R:
                        case MediaType.dtMediaTypeHD_DVD_RW:
                            // Blu-ray and HD DVD media choose the BD target.
                            AdvancedPage.ImageTargetDiscType = AdvancedPage.AvailableTargetDiscTypes.FirstOrDefault(item => item.Value == DiscType.BD);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }

                DisplayTree();
                // The added size is the project size now minus the last recorded baseline.
                ChangeProgress(true, fsTree.ProjectSize - m_PrevProjectSize);
                INode bootNode;
                // A boot image in the imported tree turns IsBootable on; its absence does not turn
                // it off.
                ProjectTree.GetBootImage(out bootNode);
                if (bootNode != null)
                    IsBootable = true;

            });

            // The wait dialog is closed at the end on every path through this method.
            ThreadHelper.ExecuteInMainDispatcher(WaitDialog.TryCloseWaitDialog);

        }


        #region Tree operations

        /// <summary>
        /// Gets the sort name direction image source.
        /// </summary>
        /// <returns></returns>
        public ImageSource SortNameDirectionImageSource
        {
            get
            {
                // Null when the project was last sorted by another column. Otherwise the arrow is
                // read from _isDescendingName as it stands; SortTreeByName flips that flag after
                // each sort, so a later read gives the direction the next click will apply.
                if (!_showDirectionName) return null;
                return _isDescendingName ? _sortDescendingIconSource : _sortAscendingIconSource;
            }
        }

        /// <summary>
        /// Gets the sort size direction image source.
        /// </summary>
        /// <returns></returns>
        public ImageSource SortSizeDirectionImageSource
        {
            // Same rule as the name arrow, using the size flags.
            get { return _showDirectionSize ? (_isDescendingSize ? _sortDescendingIconSource : _sortAscendingIconSource) : null; }
        }

        /// <summary>
        /// Gets the file system.
        /// </summary>
        public FSTreeModel FileSystem
        {
            get { return fsTree; }
        }

        /// <summary>
        /// Adds the files.
        /// </summary>
        /// <param name="fileNames">Pathnames of the files to import.</param>
        public void AddFiles(StringCollection fileNames)
        {
            // The baseline size is recorded first, so the increase can be measured when the worker
            // finishes. The page's current file system is passed to fsTree before any file is
            // added. The wait dialog's cancel button only sets WaitDialog.CancelationPending.
            m_PrevProjectSize = fsTree.ProjectSize;

            var cancelText = Localization.GetString(523);
            var cancelDetail = Localization.GetString(5005);
            fsTree.SetFileSystem(AdvancedPage.CurrentFileSystem.Value);
            WaitDialog.ShowDialogStatic(cancelText: cancelText, cancelDetail: cancelDetail, buttonCancelClickDelegate: buttonCancel_Click);
            
            var importWorker = new System.Threading.Thread(() =>
            {
                // Files go under the current item, or under the root item when nothing is current.
                FSItem item = fsTree.Root[0];
                if (CurrentNode != null) item = CurrentNode;
                // The replace decision starts undefined and is passed by reference, so AddFiles
                // can update it.
                var result = AddReplaceResult.NotDefined;

                fsTree.AddFiles(item, fileNames, ref result, isAddFiles: true);
                // A folder target is expanded, and its children are sorted by name on the main
                // dispatcher.
                if (item.isFolder)
                {
                    item.IsExpanded = true;
                    ThreadHelper.ExecuteInMainDispatcher(() =>
                    {
                        item.SortByName();
                    });
                }
                ThreadHelper.ExecuteInMainDispatcher(() =>
                {
                    // The size gained since the baseline is added to the planned space on the main
                    // dispatcher.
                    ChangeProgress(true, fsTree.ProjectSize - m_PrevProjectSize);
                });
                WaitDialog.TryCloseWaitDialog();
            });
            importWorker.Start();
        }

        /// <summary>
        /// Only raises the flag; stopping is left to whatever reads WaitDialog.CancelationPending.
        /// </summary>
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            WaitDialog.CancelationPending = true;
        }

        /// <summary>
        /// Moves the item.
        /// </summary>
        /// <param name="sources">new item collection</param>
        /// <param name="target">The target folder.</param>
        public void MoveItem(List<FSItem> sources, FSItem target)
        {
            // The destination list is the target node's child list, or the root list when the
            // target has no node. A null list means nothing is moved.
            INodeList nodes;
            if (target.Node != null)
            {
                target.Node.GetNodeList(out nodes);
            }
            else
            {
                ProjectTree.GetRootNodeList(out nodes);
            }
            if (nodes != null)
            {
                var result = AddReplaceResult.None;
                foreach (var source in sources)
                {
                    INode found;
                    nodes.FindNode(source.Node.Name, out found);
                    // On a name clash, a folder is given a unique name so that both are kept. A
                    // file asks the user unless a ReplaceAll or LeaveAll answer was already given.
                    // None stops the remaining moves but keeps the ones already done. Leave and
                    // LeaveAll skip the file. Replace removes the clashing item from both trees.
                    // Example: two clashing files with ReplaceAll chosen for the first are both
                    // replaced after a single prompt.
                    if (found != null)
                    {
                        if (source.Node.Type == VEDiscTreeItemType.VE_DTITFolder)
                        {
                            source.FileName = EngineHelper.GetUniqueFolderName(nodes, source.FileName);
                        }
                        else
                        {
                            if (result != AddReplaceResult.ReplaceAll && result != AddReplaceResult.LeaveAll)
                            {
                                result = AddReplaceDialog.Show(Wizard.WizardWindow, source.FileName);
                            }
                            if (result == AddReplaceResult.None)
                            {
                                break;
                            }
                            if (result == AddReplaceResult.Leave || result == AddReplaceResult.LeaveAll)
                            {
                                continue;
                            }
                            foreach (FSItem child in target.Children)
                            {
                                if (child.Node == found)
                                {
                                    target.Children.Remove(child);
                                    break;
                                }
                            }
                            ProjectTree.DeleteNode(found);
                        }
                    }
                    // The engine node is moved first and the display item second, which keeps the
                    // two trees in step.
                    ProjectTree.MoveNode(source.Node, nodes);
                    fsTree.MoveNode(source, target);
                }

                // The target becomes the only highlighted, current item, even when the loop was
                // stopped by None.
                DeSelectAll();
                target.bSelected = true;
                CurrentNode = target;
            }
        }

        #endregion

        /// <summary>
        /// Called when the state of one or more commands changes
        /// </summary>
        public void OnCanExecuteButtonsChanged()
        {
            ((RelayCommand)RemoveItemCommand).OnCanExecuteChanged();
            ((RelayCommand)RenameItemCommand).OnCanExecuteChanged();
            ((RelayCommand)ClearAllCommand).OnCanExecuteChanged();
        }

        /// <summary>
        /// Bootable projects and the WriteProtectedData wizard get one text, and a non-bootable
        /// BurnData project gets another. All other wizards use the base text.
        /// </summary>
        public override void SetNextButtonText()
        {
            if (Wizard.WizardType == ProjectType.WriteProtectedData || IsBootable)
                _nextButtonText.TranslationId = 8459;
            else if (Wizard.WizardType == ProjectType.BurnData && !IsBootable)
                _nextButtonText.TranslationId = 8479;
            else
                base.SetNextButtonText();
        }

        /// <summary>
        /// Orange only for a non-bootable BurnData project; every other case is green.
        /// </summary>
        public override Style NextButtonStyle
        {
            get
            {
                if (Wizard.WizardType == ProjectType.BurnData && !IsBootable)
                    return Application.Current.TryFindResource("ButtonOrange") as Style;
                return Application.Current.TryFindResource("ButtonGreen") as Style;
            }
        }

        /// <summary>
        /// Marks every item, the root included, in a new list, and makes the first item (the root)
        /// current. Items are marked but not highlighted.
        /// </summary>
        public void SelectAll()
        {
            SelectedItems = fsTree.GetAllItems().ToList();
            SelectedItems.ForEach(item => item.IsMarked = true);
            CurrentNode = SelectedItems.FirstOrDefault();
            OnCanExecuteButtonsChanged();
        }

        /// <summary>
        /// Walks all items rather than the old list, so stale flags are cleared as well; the list
        /// is then emptied. Passing false keeps CurrentNode, which SelectItemShiftMode relies on.
        /// </summary>
        public void DeSelectAll(bool resetCurrentNode = true)
        {
            SelectedItems = fsTree.GetAllItems().ToList();
            SelectedItems.ForEach(item => item.IsMarked = false);
            SelectedItems.ForEach(item => item.bSelected = false);
            SelectedItems.ForEach(item => item.IsEditing = false);

            SelectedItems.Clear();

            if (resetCurrentNode)
            {
                CurrentNode = null;
            }
            OnCanExecuteButtonsChanged();
        }


        /// <summary>
        /// Removes the item from the selection, clearing CurrentNode if it was that item, then
        /// reselects PreviousNode. SelectItem ignores a null PreviousNode.
        /// </summary>
        public void DeSelectItem(FSItem item)
        {
            if (item != null)
            {
                if (CurrentNode == item)
                {
                    CurrentNode = null;
                }

                item.IsMarked = false;
                item.bSelected = false;
                if (SelectedItems.Contains(item))
                    SelectedItems.Remove(item);
            }
            SelectItem(PreviousNode);
        }

        /// <summary>
        /// With single selection, DeSelectAll first sets CurrentNode to null, so PreviousNode keeps
        /// its value. Otherwise, the old current item becomes PreviousNode and loses its highlight.
        /// Example: selecting A and then B additively leaves A marked as PreviousNode and B
        /// current, highlighted and marked. The item is added to the list only once.
        /// </summary>
        public void SelectItem(FSItem item, bool isSingleSelection = false)
        {
            if (item == null) return;
            if (isSingleSelection)
            {
                DeSelectAll();
            }
            if (PreviousNode != null)
                PreviousNode.bSelected = false;
            if (CurrentNode != null)
                PreviousNode = CurrentNode;
            CurrentNode = item;
            item.bSelected = true;
            item.IsMarked = true;

            if (!SelectedItems.Contains(item))
                SelectedItems.Add(item);
        }

        /// <summary>
        /// Toggles the item. A selected item is unmarked and removed while CurrentNode stays as it
        /// is; an unselected item is added through SelectItem.
        /// </summary>
        public void SelectOrDeselectItem(FSItem item)
        {
            if (item != null)
            {
                if (SelectedItems.Contains(item))
                {
                    item.IsMarked = false;
                    item.bSelected = false;
                    if (SelectedItems.Contains(item))
                    {
                        SelectedItems.Remove(item);
                    }
                }
                else
                {
                    SelectItem(item);
                }
            }
        }

        /// <summary>
        /// Clicking the anchor again makes it the only selection. Without ctrl, the old marks are
        /// cleared but the current node is kept. With no anchor, the first item after the root is
        /// used, or the root when it is the only item.
        /// </summary>
        public void SelectItemShiftMode(FSItem item, bool ctrlShiftSelectionMode = false)
        {
            if (PreviousNode == item)
            {
                SelectItem(item, true);
                return;
            }
            if (!ctrlShiftSelectionMode)
            {
                DeSelectAll(resetCurrentNode: false);
            }
            if (PreviousNode == null)
            {
                var allItems = fsTree.GetAllItems().ToList();
                if (allItems.Count > 1)
                    PreviousNode = allItems[1];
                else
                    PreviousNode = allItems[0];
            }

            // Walks items in display order. Whichever of the clicked item and the anchor comes
            // first starts the range, and the other ends it. Example: in [root, A, B, C, D] with
            // anchor B, clicking D marks B, C and D, and clicking A marks A and B. PreviousNode is
            // not moved, so later shift-clicks keep the same anchor.
            var inRange = false;
            CurrentNode = item;
            CurrentNode.bSelected = true;
            foreach (var treeItem in fsTree.GetAllItems())
            {
                if (inRange == false && (treeItem == item || treeItem == PreviousNode))
                {
                    inRange = true;
                    treeItem.IsMarked = true;

                    if (!SelectedItems.Contains(treeItem))
                        SelectedItems.Add(treeItem);
                    continue;
                }
                if (inRange)
                {
                    {
                        treeItem.IsMarked = true;
                        if (!SelectedItems.Contains(treeItem))
                            SelectedItems.Add(treeItem);
                        if (treeItem == item || treeItem == PreviousNode) return;
                    }
                }
            }
        }

        public bool CheckAvailableDiscSpace()
        {
            // Strictly less, so a project that exactly fills the disc counts as not fitting.
            return PlannedSpace < MaxSpace;
        }

        /// <summary>
        /// An external handler, when set, takes the whole update and the local space figures are
        /// not touched. overwrite sets an absolute value; otherwise size is added or subtracted.
        /// </summary>
        private void ChangeProgress(bool add, long size, bool overwrite = false)
        {
            if (OnProgressChanged != null)
            {
                OnProgressChanged(add, size, overwrite);
                return;
            }
            // Example: with PlannedSpace at 300 MB, add=true and 200 MB give 500 MB. Overwrite
            // ignores add and sets the value directly.
            if (overwrite)
            {
                PlannedSpace = size;
            }
            else if (add)
            {
                PlannedSpace += size;
            }
            else
            {
                PlannedSpace -= size;
            }
            // The baseline follows the current project size after every local change; this step is
            // skipped when the external handler takes the update.
            m_PrevProjectSize = fsTree.ProjectSize;
            OnPropertyChanged("CurrentUsedSpace");
            OnPropertyChanged("CurrentUsedSpaceStr");
            OnPropertyChanged("CurrentExceededSpace");
            OnPropertyChanged("CurrentExceededSpaceStr");
        }

        private void OnDeviceChanged(string deviceId, bool isVirtual)
        {
            // Runs on the page's dispatcher. The project is cleared when the selected device is
            // ejected or its state is unknown. If no listed device matches the current one, First
            // throws, and the catch clears the project, as it does for any other failure in the
            // lookup.
            CurrDispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, (ThreadStart)delegate
            {
                if (AdvancedPage == null)
                    return;
                try
                {
                    var item = AdvancedPage.PhysicalDevices.First(dev => dev.Value != null && dev.Value.GetDeviceId() == AdvancedPage.CurrentPhysicalDevice.Value.GetDeviceId());
                    if (item == null || item.Value.GetState() == TypeDeviceState.vdsEjected || item.Value.GetState() == TypeDeviceState.vdsUnknown)
                    {
                        Clear();
                    }
                }
                catch (Exception)
                {
                    Clear();
                }

            });
        }

        #region DeviceGraphicalInfo

        /// <summary>
        /// Gets the media type.
        /// </summary>
        /// <value>
        /// The media type.
        /// </value>
        public override string MediaTypeStr
        {
            // These display values come straight from the advanced page, so it must be set before
            // they are read.
            get { return AdvancedPage.MediaTypeStr; }
        }

        /// <summary>
        /// Gets the name of the file system.
        /// </summary>
        /// <value>
        /// The name of the file system.
        /// </value>
        public override string FileSystemStr
        {
            get { return AdvancedPage.FileSystemStr; }
        }

        /// <summary>
        /// Gets the size of the free space.
        /// </summary>
        /// <value>
        /// The size of the free space.
        /// </value>
        public override long FreeSpace
        {
            // In burn mode this is the device's free space; for an image it is the size of the
            // target disc type. The setter always writes to the advanced page, whichever mode is
            // active.
            get { return IsBurnMode ? AdvancedPage.FreeSpace : ImageTargetDiscSize; }
            set
            {
                AdvancedPage.FreeSpace = value;
                OnPropertyChanged("FreeSpace");
            }
        }

        /// <summary>
        /// Gets the size of the used space.
        /// </summary>
        /// <value>
        /// The size of the used space.
        /// </value>
        public override long UsedSpace
        {
            // When the disc will be erased, or an image is made, the disc's content does not count
            // as used.
            get { return AdvancedPage.NeedErase || !IsBurnMode ? 0 : AdvancedPage.UsedSpace; }
        }

        /// <summary>
        /// Gets the maximum space.
        /// </summary>
        /// <value>
        /// The maximum space.
        /// </value>
        public override long MaxSpace
        {
            // Like FreeSpace, this is the device's capacity in burn mode and the target disc
            // type's size for an image.
            get { return IsBurnMode ? AdvancedPage.MaxSpace : ImageTargetDiscSize; }
        }

        /// <summary>
        /// An image (nothing is burnt) is measured against the disc type it is made for: CD, DVD DL
        /// and BD at the size their Description names (BD also for CUSTOM, which no page sets), DVD
        /// at SIZE_DVD.
        /// </summary>
        private long ImageTargetDiscSize => AdvancedPage.ImageTargetDiscType.Value switch
        {
            DiscType.CD => 700L * 1024 * 1024,
            DiscType.DVD => SIZE_DVD,
            DiscType.DVD_DL => 8140L * 1024 * 1024,
            _ => 25000L * 1024 * 1024
        };

        /// <summary>
        /// Gets the planned space percentage.
        /// </summary>
        /// <value>
        /// The planned space percentage.
        /// </value>
        public override double PlannedSpacePercentage
        {
            get
            {
                // When the disc will be erased, the base calculation is used. Otherwise the
                // percentage is planned plus used over the maximum, capped at 100. Example: 350 MB
                // planned and 200 MB used on 700 MB gives about 78.6; 800 MB planned on 700 MB
                // gives 114, which is shown as 100.
                if (AdvancedPage != null && AdvancedPage.NeedErase)
                    return base.PlannedSpacePercentage;
                double percent = (PlannedSpace + UsedSpace) * 100.0 / MaxSpace;
                if ((int)percent > 100) percent = 100;
                return percent;
            }
        }

        /// <summary>
        /// Gets the visibility used space fill.
        /// </summary>
        public override Visibility VisibilityUsedSpaceFill
        {
            get
            {
                // The used-space fill shows only in the used-space and planned panel states, and
                // never when the disc will be erased.
                if ((InfoPanelStatus == DiscInfoPanelStatus.UsedSpaceShow ||
                    InfoPanelStatus == DiscInfoPanelStatus.PlannedShow) && !AdvancedPage.NeedErase)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
        }

        public override Visibility VisibilityUsedSpaceLegend
        {
            get
            {
                // Used space counts as zero when erasing, so its legend is hidden.
                if (NeedErase) return Visibility.Collapsed;
                return base.VisibilityUsedSpaceLegend;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [need erase].
        /// </summary>
        public override bool NeedErase
        {
            get
            {
                return AdvancedPage.NeedErase;
            }
        }

        /// <summary>
        /// Gets the size of the media.
        /// </summary>
        /// <value>
        /// The size of the media.
        /// </value>
        public override string MediaSizeStr
        {
            get { return AdvancedPage.MediaSizeStr; }
        }

        /// <summary>
        /// true - burn mode
        /// false - makeiso mode
        /// </summary>
        public bool IsBurnMode
        {
            // The mode is stored on the advanced page, so setting it changes what FreeSpace,
            // MaxSpace and UsedSpace report.
            get { return AdvancedPage.IsBurnMode; }
            set { AdvancedPage.IsBurnMode = value; }
        }

        public bool IsUsbMode
        {
            // Read only here; MoveNextPageCommandExecute uses it to refuse an oversized project,
            // as it does in burn mode.
            get { return AdvancedPage.IsUsbMode; }
        }

        #endregion
    }
}
