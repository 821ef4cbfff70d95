/*
 * Backs the wizard page where the user picks the image file to mount and a free drive letter for
 * it. Setting ImagePath sorts the file by extension into IsVHD or IsImage and makes the Next
 * button re-check. BrowseCommand can fill the path from a file dialog whose filter depends on the
 * wizard type. FillDriveLetters rebuilds DrivesCollection and CurrentDrive, which
 * AdvancedMountVhdVM reads and writes through its linked view-model. CanMoveToNextPage checks the
 * path before the wizard moves on, and both SetInitialValues and LoadFieldStates refill the
 * letters and clear the path.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using JalraLia.NET.Common.Interfaces;
using JalraLia.NET.Common.Utils.Clases;
using System.Windows;
using System.Windows.Input;
using JalraLia.NET.Common.Utils;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Base;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using Microsoft.Win32;

namespace ObneVik.ViewModel.Wizards.Pages
{
    /// <summary>
    /// Основные свойства вью-модели для страницы настройки функции виртуального монтирования
    /// </summary>
    public class AdvancedMountVM : DTWizardPageBaseVM, IBrowseImageFileModel
    {
        #region Constructor

        public AdvancedMountVM(DTWizardBase wizard)
            : base(wizard)
        {

        }
        #endregion

        #region Properties

        /// <summary>
        /// _isImage and _isVHD are set only by the ImagePath setter. At most one of them is true,
        /// and both are false when the path has no extension.
        /// </summary>
        private bool _isImage;

        private bool _isVHD;

        /// <summary>
        /// Selected entry of _drivesCollection; FillDriveLetters resets it to an item of the
        /// rebuilt list.
        /// </summary>
        private ViewModelItem<string> _currentDrive;

        private string _imagePath;

        public string ImagePath
        {
            get { return _imagePath; }

            set
            {
                if (_imagePath == value) return;

                _imagePath = value;

                // Path.GetExtension gives null for a null path and an empty string for a path
                // without an extension, so null or "" leaves both flags false.
                string extension = Path.GetExtension(_imagePath);


                IsImage = false;
                IsVHD = false;

                if (!string.IsNullOrEmpty(extension))
                {
                    // ToLower makes the match case-insensitive. Example: "Disk.VMDK" gives ".vmdk"
                    // and sets IsVHD, while "backup.iso" matches nothing and falls through to
                    // IsImage below.
                    if (extension.ToLower() == ".vhd" || extension.ToLower() == ".tc" || extension.ToLower() == ".hc" || extension.ToLower() == ".vmdk" || extension.ToLower() == ".vdi")
                        IsVHD = true;
                }

                if (!string.IsNullOrEmpty(extension) && !IsVHD)
                    IsImage = true;

                // NextIsEnabled is raised as well, so the wizard's Next button re-evaluates
                // whenever the path changes.
                OnPropertyChanged("ImagePath");
                OnPropertyChanged("NextIsEnabled");
            }
        }

        private RelayCommand _browse;


        /// <summary>
        /// The command is created on first access and reused after that; BrowseCanExecute always
        /// returns true, so browsing is never disabled.
        /// </summary>
        public ICommand BrowseCommand => _browse ?? (_browse = new RelayCommand(Browse, BrowseCanExecute));

        private void Browse()
        {
            var dlg = new OpenFileDialog { CheckFileExists = true };


            // VMDKMount wizards get the DtImages read mask, and every other wizard type gets the
            // VhdImages mask.
            if ((Wizard as AdvancedMountWizard).WizardType == ProjectType.VMDKMount)
                dlg.Filter = EngineHelper.GetReadImageMask(ImagesType.DtImages, null);
            else
                dlg.Filter = EngineHelper.GetReadImageMask(ImagesType.VhdImages, null);

            FileInfo imageFile;
            // Opens the dialog in the folder of the current path when that folder exists. FileInfo
            // throws for a null, empty or malformed path, and the catch then leaves the dialog's
            // default folder.
            try
            {
                imageFile = new FileInfo(ImagePath);
                if (imageFile.Directory != null && imageFile.Directory.Exists)
                    dlg.InitialDirectory = imageFile.Directory.FullName;
            }
            catch (Exception) { }

            if (dlg.ShowDialog() == true)
            {
                // Assigned through the property so the extension flags and NextIsEnabled follow
                // the new file.
                ImagePath = dlg.FileName;
            }
        }

        private bool BrowseCanExecute() => true;

        public bool IsImage
        {
            get { return _isImage; }

            set
            {
                if (_isImage == value) return;

                _isImage = value;

                OnPropertyChanged("IsImage");
            }
        }

        public bool IsVHD
        {
            get { return _isVHD; }

            set
            {
                if (_isVHD == value) return;

                _isVHD = value;

                OnPropertyChanged("IsVHD");
            }
        }

        /// <summary>
        /// Литера диска -- для монтирования в букву
        /// </summary>
        public ViewModelItem<string> CurrentDrive
        {
            get { return _currentDrive; }
            set
            {
                if (_currentDrive == value) return;
                _currentDrive = value;
                OnPropertyChanged("CurrentDrive");
            }
        }

        private ObservableCollection<ViewModelItem<string>> _drivesCollection = new ObservableCollection<ViewModelItem<string>>();
        /// <summary>
        /// Коллекция атачментов в комбике
        /// </summary>
        public ObservableCollection<ViewModelItem<string>> DrivesCollection
        {
            get { return _drivesCollection; }
            set
            {
                if (_drivesCollection == value) return;
                _drivesCollection = value;
                OnPropertyChanged("DrivesCollection");
            }
        }
        #endregion


        #region Methods
        /// <summary>
        /// Обновляет список доступных для подключения дисков.
        /// </summary>
        public void FillDriveLetters()
        {
            // The first entry from GetLogicalDrives supplies the lowest letter in use, for example
            // 'C' from "C:\", and every letter up to it is skipped.
            string[] logicalDrives = Environment.GetLogicalDrives();

            char currentDriveLetter = logicalDrives[0][0];

            string oldDrive = CurrentDrive?.Value;
            _drivesCollection.Clear();

            // Walks A..Z as codes 65..90. Example with drives C:\ and D:\: A, B and C are skipped
            // by the bound check, D is skipped because "D:\" is listed, and E through Z are
            // offered.
            for (int i = 0; i < 26; i++)
            {
                int letterVariant = 65 + i;
                if (letterVariant <= currentDriveLetter || letterVariant <= 66)   // due to "B:\" drive is typically used for floppy drives, probably will never happen, also skip "A:\"
                    continue;                                                   // skip actually used drive letters

                var driveLetter = (char)letterVariant;

                if (!logicalDrives.Contains(char.ConvertFromUtf32(driveLetter) + ":\\"))
                {
                    string driveLetterStr = char.ConvertFromUtf32(driveLetter);
                    // Each free letter becomes an item built from its colon form ("E:") and the
                    // bare letter ("E").
                    _drivesCollection.Add(new ViewModelItem<string>(driveLetterStr + ":", driveLetterStr));
                }
            }

            // A last entry with the None translation and the value "-" is always appended, so the
            // list is never empty and "no letter" is always a choice.
            _drivesCollection.Add(new ViewModelItem<string>((int)TranslationContainer.DTTranslationString.None, "-"));

            // The previous choice is found again by Value because the items are new objects. If
            // that letter is now taken, or nothing was chosen, the first entry is selected; that
            // is the "-" entry only when no letter is free.
            if (oldDrive != null)
            {
                ViewModelItem<string> item = _drivesCollection.FirstOrDefault(drive => drive.Value == oldDrive);
                if (item != null)
                {
                    CurrentDrive = item;
                }
                else
                {
                    CurrentDrive = _drivesCollection.FirstOrDefault();
                }
            }
            else
            {
                CurrentDrive = _drivesCollection.FirstOrDefault();
            }

            // Raised explicitly because the collection is cleared and refilled in place, so its
            // property setter never runs.
            OnPropertyChanged("DrivesCollection");
        }

        /// <summary>
        /// Валидация перед переходом
        /// </summary>
        /// <param name="resetErrorState">флаг, указывающий, нужно ли очистить состояние ошибки</param>
        /// <param name="notifyLinkedModel">флаг, указывающий, нужно ли провести валидацию связанной модели</param>
        /// <returns></returns>
        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {

            // A null, empty or whitespace-only path fails here with the empty-source message
            // before the validator is called.
            if (ImagePath == null || ImagePath.Trim() == "")
            {
                ErrorText.TranslationId = (int)TranslationContainer.DTTranslationString.CopyOperation_Validating_SourceWithoutQuotes;

                ErrorDescription.TranslationId = (int)TranslationContainer.DTTranslationString.EmptySourcePath;

                ErrorMessageImage = MessageBoxImage.Exclamation;

                return false;
            }


            string resultInFolderScan = ImagePath;

            // A non-zero result is used directly as the translation id of the error title. On
            // success the validator can return a different path through the ref argument, which is
            // written back through ImagePath so the extension flags follow it.
            var validationResult = Validators.ValidateExistingImagePath(ImagePath, ref resultInFolderScan, true);

            if (validationResult != 0)
            {
                ErrorText.TranslationId = validationResult;

                ErrorDescription.TranslationId = (int)TranslationContainer.DTTranslationString.MountingVHD_NoFolderToMountSelected;

                ErrorMessageImage = MessageBoxImage.Exclamation;
                
                return false;
            }
            ImagePath = resultInFolderScan;

            // The base class is asked only after both path checks pass.
            return base.CanMoveToNextPage(resetErrorState, notifyLinkedModel);
        }


        /// <summary>
        /// Задаем начальные значения для свойств страницы
        /// </summary>
        public override void SetInitialValues()
        {
            base.SetInitialValues();
            FillDriveLetters();
            // Clearing the path after the letters are refilled resets IsImage and IsVHD and raises
            // NextIsEnabled, so the path always starts empty after this call or LoadFieldStates.
            ImagePath = "";
        }
        /// <summary>
        /// Works like SetInitialValues but after the base restore: whatever the base class loads,
        /// the drive list is rebuilt and the path ends up empty.
        /// </summary>
        protected override void LoadFieldStates()
        {
            base.LoadFieldStates();
            FillDriveLetters();
            ImagePath = "";

        }
        #endregion
    }
}
