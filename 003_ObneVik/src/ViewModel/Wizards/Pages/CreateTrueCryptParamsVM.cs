/*
 * Holds the settings for a new TrueCrypt container: file path, size and unit, file system, drive
 * label, cipher and hash, password and key files. Almost every setter returns early on an
 * unchanged value and raises NextIsEnabled. A one-second DispatcherTimer also raises NextIsEnabled
 * while the page is shown, so the Next button keeps re-checking CanMoveToNextPage. The constructor
 * sets defaults and fills the cipher and hash lists from the daemon engine's crypt info.
 * CanMoveToNextPage checks the drive label only when formatting is on, and the key file list is
 * edited through Select, RemoveItemCommand and RemoveAllItemsCommand.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using System.Windows.Threading;
using DotNetCommon;
using DotNetCommon.Enums;
using EngineLib;
using DotNetCommon.Utils;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils;
using JalraLia.NET.Common.Utils.Clases;
using DotNetCommon.ViewModel.Base;
using DotNetCommon.Interfaces;
using JalraLia.NET.Common.Interfaces;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;

namespace ObneVik.ViewModel.Wizards.Pages
{
    class CreateTrueCryptParamsVM : DTWizardPageBaseVM, IPasswordSetModel, IBrowseImageFileModel, IDriveFormatting, ISizeSelectionControls
    {
        #region ISizeSelectionControls implementation
        private SizeMeasurement _sizeMeasurement;
        #endregion

        #region IDriveFormatting implementation

        private HDDFS _fileSystem;
        #endregion
        private string _imagePath;

        #region IDriveFormatting
        private string _driveLabel;

        /// <summary>
        /// Volume label, checked by CanMoveToNextPage only while IsFormatting is true; the
        /// constructor defaults it to NewImage.
        /// </summary>
        public string DriveLabel
        {
            get { return _driveLabel; }
            set
            {
                if (_driveLabel == value)
                    return;

                _driveLabel = value;
                OnPropertyChanged("DriveLabel");
                OnPropertyChanged("NextIsEnabled");
            }
        }
        private bool _isFormatting;

        /// <summary>
        /// When false, CanMoveToNextPage skips the label checks and sets an information message
        /// instead of an error.
        /// </summary>
        public bool IsFormatting
        {
            get
            {
                return _isFormatting;
            }
            set
            {
                if (_isFormatting == value)
                    return;

                _isFormatting = value;
                OnPropertyChanged("IsFormatting");
                OnPropertyChanged("NextIsEnabled");
            }
        }
        private bool _isMountAfterCreation;
        
        public bool IsMountAfterCreation
        {
            get
            {
                return _isMountAfterCreation;
            }
            set
            {
                if (_isMountAfterCreation == value)
                    return;

                _isMountAfterCreation = value;
                OnPropertyChanged("IsMountAfterCreation");
                OnPropertyChanged("NextIsEnabled");
            }
        }
        #endregion
        #region ISizeSelectionControls
        /// <summary>
        /// Amount in the unit held by SizeMeasurement; SetSize always stores it in megabytes.
        /// </summary>
        private uint _size;

        public uint Size
        {
            get { return _size; }
            set
            {
                if (_size == value)
                    return;

                _size = value;
                OnPropertyChanged("Size");
                OnPropertyChanged("NextIsEnabled");
            }
        }
        /// <summary>
        /// Always true, so the size stays editable on this page.
        /// </summary>
        public bool IsSizeSelectionEnabled
        {
            get { return true; }
        }

        /// <summary>
        /// Shows a size given in bytes in whole megabytes, rounded up.
        /// </summary>
        public void SetSize(long bytes)
        {
            // Switches the unit to MB before storing the count, because the count computed below
            // is in megabytes.
            SizeMeasurement = SizeMeasurement.MB;
            // Adds one byte less than a megabyte before the integer division, which rounds up: 1
            // byte gives 1, 1048576 gives 1, 1048577 gives 2, and 0 gives 0.
            Size = (uint)((bytes + 1024 * 1024 - 1) / (1024 * 1024));
        }

        public SizeMeasurement SizeMeasurement
        {
            get
            {
                return _sizeMeasurement;
            }
            set
            {
                if (value == _sizeMeasurement)
                    return;

                _sizeMeasurement = value;
                OnPropertyChanged("SizeMeasurement");
                OnPropertyChanged("NextIsEnabled");
            }
        }
        public HDDFS FileSystem
        {
            get
            {
                return _fileSystem;
            }

            set
            {
                if (_fileSystem == value)
                    return;

                _fileSystem = value;
                OnPropertyChanged("FileSystem");
                OnPropertyChanged("NextIsEnabled");
            }
        }
        #endregion
        #region IPasswordSetModel
        private bool _keyFilesEnable;

        private bool _isKeyFilesChecked;

        public bool KeyFilesEnable
        {
            get
            {
                return _keyFilesEnable;
            }
            set
            {
                if (_keyFilesEnable == value)
                    return;

                _keyFilesEnable = value;

                // Disabling key files empties the key file list through RemoveAllItems.
                if (!_keyFilesEnable)
                    RemoveAllItems();

                OnPropertyChanged("KeyFilesEnable");
                // IsKeyFilesChecked reads the same field, so its change is raised together with
                // this one.
                OnPropertyChanged("IsKeyFilesChecked");
            }
        }
        /// <summary>
        /// Mirrors KeyFilesEnable rather than holding a state of its own.
        /// </summary>
        public bool IsKeyFilesChecked
        {
            get { return _keyFilesEnable; }
        }
        /// <summary>
        /// The password cannot be switched off on this page: it is not optional, always checked and
        /// always enabled, and the setters ignore any value given.
        /// </summary>
        public bool IsSetPasswordOptional
        {
            get { return false; }
        }

        public bool IsSetPasswordChecked
        {
            get
            {
                return true;
            }
            set
            {
            }
        }


        public bool IsSetPasswordEnabled
        {
            get { return true; }
            set { }
        }
        private string _password;
        public string Password
        {
            get { return _password; }
            set
            {
                if (value == _password)
                    return;

                _password = value;
                OnPropertyChanged("Password");

                OnPropertyChanged("NextIsEnabled");
            }
        }

        private string _passwordConfirm;
        public string PasswordConfirm
        {
            get
            {
                return _passwordConfirm;
            }
            set
            {
                if (value == _passwordConfirm)
                    return;

                _passwordConfirm = value;
                OnPropertyChanged("PasswordConfirm");

                OnPropertyChanged("NextIsEnabled");
            }
        }

        /// <summary>
        /// No tooltip is supplied for the password check box, which cannot be toggled here.
        /// </summary>
        public string IsSetPasswordCheckBoxTooltip
        {
            get { return null; }
        }
        #endregion

        /// <summary>
        /// Target file of the container. Browse sets it from the save dialog, and CreateTrueCryptVM
        /// fills in a default.
        /// </summary>
        public string ImagePath
        {
            get
            {
                return _imagePath;
            }
            set
            {
                if (value == _imagePath)
                    return;

                _imagePath = value;
                OnPropertyChanged("ImagePath");
                OnPropertyChanged("NextIsEnabled");
            }
        }
        /// <summary>
        /// Cipher choices as name and engine id pairs, in the order the engine reports them; the
        /// constructor fills the list once.
        /// </summary>
        private ObservableCollection<ViewModelItem<int>> _cryptAlgorithms = new ObservableCollection<ViewModelItem<int>>();

        public ObservableCollection<ViewModelItem<int>> CryptAlgorithms
        {
            get
            {
                return _cryptAlgorithms;
            }
            set
            {
                if (_cryptAlgorithms == value)
                    return;

                _cryptAlgorithms = value;
                OnPropertyChanged("CryptAlgorithms");
            }
        }

        /// <summary>
        /// Hash choices, built the same way as the cipher list.
        /// </summary>
        private ObservableCollection<ViewModelItem<int>> _hashAlgorithms = new ObservableCollection<ViewModelItem<int>>();

        public ObservableCollection<ViewModelItem<int>> HashAlgorithms
        {
            get
            {
                return _hashAlgorithms;
            }
            set
            {
                if (_hashAlgorithms == value)
                    return;

                _hashAlgorithms = value;
                OnPropertyChanged("HashAlgorithms");
            }
        }

        /// <summary>
        /// Selected cipher; the constructor picks the first entry of the list.
        /// </summary>
        private ViewModelItem<int> _cryptAlgorithm;

        public ViewModelItem<int> CryptAlgorithm
        {
            get
            {
                return _cryptAlgorithm;
            }
            set
            {
                if (_cryptAlgorithm == value)
                    return;

                _cryptAlgorithm = value;
                OnPropertyChanged("CryptAlgorithm");
            }
        }

        /// <summary>
        /// Selected hash; the constructor picks the first entry of the list.
        /// </summary>
        private ViewModelItem<int> _hashAlgorithm;

        public ViewModelItem<int> HashAlgorithm
        {
            get
            {
                return _hashAlgorithm;
            }
            set
            {
                if (_hashAlgorithm == value)
                    return;

                _hashAlgorithm = value;
                OnPropertyChanged("HashAlgorithm");
            }
        }

        /// <summary>
        /// Key file paths, edited by the remove commands and emptied when key files are disabled.
        /// </summary>
        private ObservableCollection<string> _keyFilesItemsCollection = new ObservableCollection<string>();

        public ObservableCollection<string> KeyFilesItemsCollection
        {
            get
            {
                return _keyFilesItemsCollection;
            }

            set
            {
                if (_keyFilesItemsCollection == value)
                    return;

                _keyFilesItemsCollection = value;
                OnPropertyChanged("KeyFilesItemsCollection");
            }
        }

        #region Commands
        #region Browse Command

        RelayCommand _browse;

        public ICommand BrowseCommand
        {
            get { return _browse ?? (_browse = new RelayCommand(Browse, BrowseCanExecute)); }
        }
        private void Browse()
        {
            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();

            const string defaultExt = ".tc";

            // The filter has the form "description (*.tc)|*.tc": the translated description shown
            // to the user, then the pattern the dialog applies.
            string filter = DTLocalization.GetString(64591);

            //expanding translated string
            filter = filter + " (*" + defaultExt + ")|*" + defaultExt; 

            saveFileDialog.Filter = filter;

            // Seeds the dialog from the current ImagePath. FileInfo throws for a null or empty
            // path, or for any other path it rejects, and a default file name is then offered
            // instead.
            try
            {
                var imageFile = new System.IO.FileInfo(ImagePath);

                // The folder is used only if it exists; otherwise the dialog keeps its own start
                // folder.
                if (imageFile.Directory != null && imageFile.Directory.Exists)
                    saveFileDialog.InitialDirectory = imageFile.Directory.FullName;

                saveFileDialog.FileName = imageFile.Name;
            }
            catch (System.Exception)
            {
                saveFileDialog.FileName = "NewTrueCrypt.tc";
            }

            // ShowDialog returns a nullable bool. Only true changes ImagePath, so cancelling
            // leaves the path as it was.
            if (saveFileDialog.ShowDialog() == true)
                ImagePath = saveFileDialog.FileName;
        }

        private bool BrowseCanExecute()
        {
            return true;
        }
        #endregion
        #endregion
        /// <summary>
        /// Sets the defaults and fills the algorithm lists. The refresh timer is created here with
        /// a one-second interval but is started only by OnShowPage.
        /// </summary>
        public CreateTrueCryptParamsVM(DTWizardBase wizard)
            : base(wizard)
        {
            _refreshTimer = new DispatcherTimer();
            _refreshTimer.Tick +=
                (object sender, System.EventArgs args) => { OnPropertyChanged("NextIsEnabled"); };
            _refreshTimer.Interval = new System.TimeSpan(0, 0, 1);

            this.FileSystem = HDDFS.NTFS;
            DriveLabel = "NewImage";
            IsFormatting = true;
            IsMountAfterCreation = true;


            // The field is already false by default, so the setter returns early and nothing is
            // raised.
            this.KeyFilesEnable = false;
            

            ErrorText.TranslationId = 0; //Clearing error message that was set before

            //Заполняем список алгоитмов Шивровани и хэширования:
            ICryptInfo cryptInfo;

            // The engine returns the crypt info through an out parameter. Hashes are listed before
            // ciphers, and each is read by index from zero up to its count minus one.
            BaseApp.daemonEngine.GetCryptInfo(out cryptInfo);

            for (int i = 0; i < cryptInfo.HashesCount; i++)
            {
                int hashID;
                string hashName;
                cryptInfo.GetHashInfo(i, out hashID, out hashName);

                // The engine's id is stored as the item value and its name as the text, so the id
                // does not have to match the loop index.
                _hashAlgorithms.Add(new ViewModelItem<int>(hashName, hashID));
            }
            for (int i = 0; i < cryptInfo.EncriptionAlgorithmsCount; i++)
            {
                int algorithmID;
                string algorithmName;
                cryptInfo.GetEncriptionAlgorithmInfo(i, out algorithmID, out algorithmName);
                _cryptAlgorithms.Add(new ViewModelItem<int>(algorithmName, algorithmID));
            }

            // Assigned through the fields, so no change is raised. If the engine reports no cipher
            // or no hash, indexing the empty list throws ArgumentOutOfRangeException.
            _cryptAlgorithm = _cryptAlgorithms[0];
            _hashAlgorithm = _hashAlgorithms[0];
        }



        #region overrides
        /// <summary>
        /// Raises NextIsEnabled every second while the page is visible, so Next is re-evaluated
        /// even when no property has changed.
        /// </summary>
        private DispatcherTimer _refreshTimer;

        /// <summary>
        /// The refresh starts before the base shows the page, and OnHidePage stops it.
        /// </summary>
        public override void OnShowPage()
        {
            _refreshTimer.Start();
            base.OnShowPage();
        }

        public override void OnHidePage()
        {
            _refreshTimer.Stop();
            base.OnHidePage();
        }

        /// <summary>
        /// Проверяет можно ли перейти на следующую страницу мастера
        /// </summary>
        /// <param name="resetErrorState"></param>
        /// <param name="notifyLinkedModel"></param>
        /// <returns></returns>
        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            // Label checks run only when the container is formatted. Each failure sets an error
            // message and returns without calling the base check.
            if (IsFormatting)
            {
                //Проверка метки диска
                int err = Validators.ValidateVHDLabel(DriveLabel);

                // The validator returns 0 for a valid label; otherwise it returns the translation
                // id of the error to show.
                if (err != 0)
                {
                    ErrorMessageImage = System.Windows.MessageBoxImage.Error;
                    ErrorText.TranslationId = err;
                    return false;
                }

                // NTFS allows up to 32 characters and FAT32 up to 11. A 12-character label passes
                // for NTFS but fails for FAT32, while the default NewImage (8 characters) passes
                // both.
                if (FileSystem == HDDFS.NTFS && DriveLabel.Count() > 32)
                {
                    ErrorMessageImage = System.Windows.MessageBoxImage.Error;
                    ErrorText.TranslationId = (int)TranslationContainer.DTTranslationString.Label_Too_Long_For_NTFS;
                    return false;
                }

                if (FileSystem == HDDFS.FAT32 && DriveLabel.Count() > 11)
                {
                    ErrorMessageImage = System.Windows.MessageBoxImage.Error;
                    ErrorText.TranslationId = (int)TranslationContainer.DTTranslationString.Label_Too_Long_For_FAT32;
                    return false;
                }
            }
            // Without formatting, an information message is set and the base is called with
            // resetErrorState false, whatever the caller passed.
            if (IsFormatting == false)
            {
                ErrorText.TranslationId = 8865;
                ErrorDescription.TranslationId = 8718;
                ErrorMessageImage = System.Windows.MessageBoxImage.Information;

                return base.CanMoveToNextPage(false, true);
            }
            
            return base.CanMoveToNextPage(resetErrorState, notifyLinkedModel);
        }

        public override bool MoveNextPageCommandExecute()
        {
            return base.MoveNextPageCommandExecute();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Called with the view's current selection. It replaces the remembered list and casts each
        /// item with as, so a non-string item is stored as null.
        /// </summary>
        public void Select(System.Collections.IList selectedItems)
        {
            // Empties the previous list in place before a new list replaces it.
            DeSelectAll();
            _selectedItems = new List<string>();

            foreach (var item in selectedItems)
            {
                _selectedItems.Add(item as string);
            }
        }

        public void DeSelectAll()
        {
            if (_selectedItems != null)
                _selectedItems.Clear();
        }
        #endregion

        #region RemoveItem Command
        RelayCommand _removeCommand;

        public ICommand RemoveItemCommand
        {
            get
            {
                // Created once; the command's can-execute follows CanRemoveItem.
                if (_removeCommand == null)
                    _removeCommand = new RelayCommand(() => RemoveItem(), () => CanRemoveItem);

                return _removeCommand;
            }
        }
        #endregion

        #region RemoveAllItems Command
        RelayCommand _removeAllCommand;

        public ICommand RemoveAllItemsCommand
        {
            get
            {
                if (_removeAllCommand == null)
                    _removeAllCommand = new RelayCommand(() => RemoveAllItems(), () => CanRemoveItemAll);

                return _removeAllCommand;
            }
        }
        #endregion


        /// <summary>
        /// Selection last passed to Select; null until the first call.
        /// </summary>
        List<string> _selectedItems;

        public void RemoveItem()
        {
            if (CanRemoveItem == false)
                return;

            // Works on a copy, so the loop stays valid even if Select runs while items are
            // removed, since Select clears the old list in place.
            var selectedKeyFiles = new List<string>();

            selectedKeyFiles.AddRange(_selectedItems);

            // Remove drops the first equal string, so each selected entry removes one matching
            // path.
            foreach (string keyFile in selectedKeyFiles)
                KeyFilesItemsCollection.Remove(keyFile);
        }

        public bool CanRemoveItem
        {
            get
            {
                // Nothing can be removed before the first Select or after an empty selection.
                return _selectedItems != null && _selectedItems.Count != 0;
            }
        }

        public void RemoveAllItems()
        {
            // Clears only a non-empty list, so an empty list raises no reset notification.
            if (KeyFilesItemsCollection.Count > 0)
                KeyFilesItemsCollection.Clear();
        }

        public bool CanRemoveItemAll
        {
            get
            {
                return KeyFilesItemsCollection.Count > 0;
            }
        }

        /// <summary>
        /// Use for wizards pages visiblity. Do not replace by "IsCurrentWizardActive".
        /// </summary>
        private bool _isTrueCryptFirstPage;
        /// <summary>
        /// CreateTrueCryptVM reads this to choose the Next button text between Mount and Create.
        /// </summary>
        public bool IsTrueCryptFirstPage
        {
            get { return _isTrueCryptFirstPage; }
            set
            {
                if (_isTrueCryptFirstPage == value)
                    return;
                _isTrueCryptFirstPage = value;
                OnPropertyChanged("IsTrueCryptFirstPage");
            }
        }
    }
}
