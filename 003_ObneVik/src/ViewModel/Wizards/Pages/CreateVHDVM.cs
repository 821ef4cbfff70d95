/*
 * Holds the options of a new VHD image, with defaults set in the constructor. Each setter whose
 * value the checks read re-announces NextIsEnabled. CanMoveToNextPage checks the path, then the
 * size, then the label when formatting. The first failure sets the error and stops.
 * MoveNextPageCommandExecute forces the .vhd extension, has the engine create the folder and file,
 * and makes the path unique before moving on. CreateVHDWizard reads the final values to build the
 * image task. SetSize lets another page put a byte count in.
 */
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DotNetCommon.Enums;
using DotNetCommon.Interfaces;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using JalraLia.NET.Common.Interfaces;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils;
using JalraLia.NET.Common.Utils.Clases;

namespace ObneVik.ViewModel.Wizards.Pages
{
    /// <summary>
    /// Page of a new VHD image: path, size, label, file system, partition style and how it is
    /// mounted.
    /// </summary>
    class CreateVHDVM : DTWizardPageBaseVM, IBrowseImageFileModel, IDriveFormatting, ISizeSelectionControls
    {
        private string _imagePath;
        private uint _size;
        private SizeMeasurement _sizeMeasurement;
        private string _driveLabel;
        private HDDFS _fileSystem;
        private HDDTD _vhdMBR;
        private bool _isFormatting;
        private bool _isDynamic;
        /// <summary>
        /// Never set in the constructor, so the default is false: a removable disk.
        /// </summary>
        private bool _mountAsFixedHDD;
        private bool _isMountAfterCreation;
        private RelayCommand _browse;

        public CreateVHDVM(DTWizardBase wizard)
            : base(wizard)
        {
            // These setters run during construction, so each one raises its notifications once.
            Size = 1000;
            SizeMeasurement = SizeMeasurement.MB;
            FileSystem = HDDFS.NTFS;
            VHD_MBR = HDDTD.MBR;
            DriveLabel = "NewVHD";
            IsFormatting = true;
            IsDynamic = true;
            IsMountAfterCreation = true;
            // No separator is added between the folder setting and the file name.
            ImagePath = EngineHelper.GetUniqueFileName(Settings.ImagesCustomFolder + "NewVHD.vhd");
        }

        public string ImagePath
        {
            get { return _imagePath; }
            set { if (SetProperty(ref _imagePath, value, "ImagePath")) OnPropertyChanged("NextIsEnabled"); }
        }

        public uint Size
        {
            get { return _size; }
            set { if (SetProperty(ref _size, value, "Size")) OnPropertyChanged("NextIsEnabled"); }
        }

        public bool IsSizeSelectionEnabled
        {
            // Size is always editable on this page.
            get { return true; }
        }

        public SizeMeasurement SizeMeasurement
        {
            get { return _sizeMeasurement; }
            set { if (SetProperty(ref _sizeMeasurement, value, "SizeMeasurement")) OnPropertyChanged("NextIsEnabled"); }
        }

        public string DriveLabel
        {
            get { return _driveLabel; }
            set { if (SetProperty(ref _driveLabel, value, "DriveLabel")) OnPropertyChanged("NextIsEnabled"); }
        }

        public HDDFS FileSystem
        {
            get { return _fileSystem; }
            set { if (SetProperty(ref _fileSystem, value, "FileSystem")) OnPropertyChanged("NextIsEnabled"); }
        }

        /// <summary>
        /// Partition style: MBR, or none (one volume over the whole disk).
        /// </summary>
        public HDDTD VHD_MBR
        {
            get { return _vhdMBR; }
            // This setter and the plain setters below raise no NextIsEnabled, because
            // CanMoveToNextPage's own checks do not read them.
            set { SetProperty(ref _vhdMBR, value, "VHD_MBR"); }
        }

        public bool IsFormatting
        {
            get { return _isFormatting; }
            set { if (SetProperty(ref _isFormatting, value, "IsFormatting")) OnPropertyChanged("NextIsEnabled"); }
        }

        /// <summary>
        /// The file grows with its content instead of taking the whole size at once.
        /// </summary>
        public bool IsDynamic
        {
            get { return _isDynamic; }
            set { SetProperty(ref _isDynamic, value, "IsDynamic"); }
        }

        /// <summary>
        /// Mounted as a fixed disk, else as a removable one.
        /// </summary>
        public bool MountAsFixedHDD
        {
            get { return _mountAsFixedHDD; }
            set { SetProperty(ref _mountAsFixedHDD, value, "MountAsFixedHDD"); }
        }

        public bool IsMountAfterCreation
        {
            get { return _isMountAfterCreation; }
            set { SetProperty(ref _isMountAfterCreation, value, "IsMountAfterCreation"); }
        }

        /// <summary>
        /// Set where the page follows another page (backup), so Back is offered.
        /// </summary>
        public bool PrevPageExists { get; set; }

        public override Visibility PreviousButtonVisibility
        {
            // Otherwise the base page decides visibility.
            get { return PrevPageExists ? Visibility.Visible : base.PreviousButtonVisibility; }
        }

        public override void SetNextButtonText()
        {
            // -1 means no forced text. Any other id replaces the base text.
            if (ForcedNextButtonTranslationId != -1)
            {
                _nextButtonText.TranslationId = ForcedNextButtonTranslationId;
                return;
            }
            base.SetNextButtonText();
        }

        /// <summary>
        /// Shows a size given in bytes in whole megabytes, rounded up.
        /// </summary>
        public void SetSize(long bytes)
        {
            SizeMeasurement = SizeMeasurement.MB;
            // Integer division after adding 1048575 rounds up. For example, 1 byte gives 1 MB,
            // 1048576 gives 1, 1048577 gives 2, and 0 gives 0.
            Size = (uint)((bytes + 1024 * 1024 - 1) / (1024 * 1024));
        }

        public ICommand BrowseCommand
        {
            get { return _browse ?? (_browse = new RelayCommand(Browse)); }
        }

        private void Browse()
        {
            var saveFileDialog = new Microsoft.Win32.SaveFileDialog();
            saveFileDialog.Filter = EngineHelper.GetReadImageMask(ImagesType.VhdImages, null);

            try
            {
                // A null or malformed ImagePath makes FileInfo throw, and the catch falls back to
                // the default name.
                var imageFile = new System.IO.FileInfo(ImagePath);
                if (imageFile.Directory != null && imageFile.Directory.Exists)
                    saveFileDialog.InitialDirectory = imageFile.Directory.FullName;
                saveFileDialog.FileName = imageFile.Name;
            }
            catch (System.Exception)
            {
                saveFileDialog.FileName = "NewVHD.vhd";
            }

            // ShowDialog returns bool?. Only true takes the name, so a cancelled dialog leaves
            // ImagePath as it was.
            if (saveFileDialog.ShowDialog() == true)
                ImagePath = saveFileDialog.FileName;
        }

        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            if (resetErrorState)
                ResetErrorState();

            if (!WizardPageValidations.IsPathParamsValid(this))
                return false;

            if (!WizardPageValidations.IsVHDSizeValid(this, true))
                return false;

            // The label is checked only when the disk is to be formatted; FAT32 labels hold 11
            // characters, NTFS ones 32.
            if (IsFormatting)
            {
                // 0 means the label is accepted. Any other value is a translation id shown as the
                // error. Count() on a string is its character count. Example: a 12-character label
                // passes NTFS but fails any other file system.
                int err = Validators.ValidateVHDLabel(DriveLabel);
                if (err == 0 && FileSystem == HDDFS.NTFS && DriveLabel != null && DriveLabel.Count() > 32)
                    err = (int)TranslationContainer.DTTranslationString.Label_Too_Long_For_NTFS;
                if (err == 0 && FileSystem != HDDFS.NTFS && DriveLabel != null && DriveLabel.Count() > 11)
                    err = (int)TranslationContainer.DTTranslationString.Label_Too_Long_For_FAT32;
                if (err != 0)
                {
                    ErrorMessageImage = MessageBoxImage.Error;
                    ErrorText.TranslationId = err;
                    return false;
                }
            }

            // false is passed because the error state was already reset at the start.
            return base.CanMoveToNextPage(false, notifyLinkedModel);
        }

        public override bool MoveNextPageCommandExecute()
        {
            // The .vhd extension is forced and the folder is checked to be writable.
            ImagePath = EngineHelper.AddChangeExtension(ImagePath, "vhd");
            // On failure the move stops, but ImagePath keeps the rewritten extension.
            if (!EngineHelper.TryCreateFolderAndFile(ImagePath))
                return false;

            // The unique path stored here is the one the wizard passes to the image task.
            ImagePath = EngineHelper.GetUniqueFileName(ImagePath);
            return base.MoveNextPageCommandExecute();
        }
    }
}
