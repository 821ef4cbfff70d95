using System.Collections.Generic;
using DotNetCommon.Interfaces;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Base;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using EngineLib;
using JalraLia.NET.Common.Interfaces;

namespace DotNetCommon.ViewModel.Wizards.Pages
{
    /// <summary>
    /// Page of a data project (disc or image): the files tree of BurnDataDiscVM, written to the
    /// device and with the options of its advanced page, and the password and boot settings the
    /// wizard's other pages show of the same project.
    /// </summary>
    public class WriteDataProjectVM : BurnDataDiscVM, IPasswordSetModel, IBootableControls
    {
        private string _imagePath;
        private string _password;
        private string _passwordConfirm;
        private bool _isSetPasswordChecked;
        private bool _burnProtectedShowPasswordSettings;
        private string _loadSegment = "7C0";
        private uint _sectorsCount = 1;
        private List<ViewModelItem<TEmulationType>> _emulationTypesCollection;
        private ViewModelItem<TEmulationType> _currentEmulationType;

        public WriteDataProjectVM(DTWizardBase wizard, bool isBurnMode = true, bool isEditMode = false)
            : base(wizard, isBurnMode, isEditMode)
        {
            AdvancedPage = new DeviceInfo(wizard, isBurnMode);
            IsSetPasswordOptional = true;
            _emulationTypesCollection = new List<ViewModelItem<TEmulationType>>
            {
                new ViewModelItem<TEmulationType>(8109, TEmulationType.etNoEmulation),
                new ViewModelItem<TEmulationType>(8110, TEmulationType.et120diskette),
                new ViewModelItem<TEmulationType>(8111, TEmulationType.et144diskette),
                new ViewModelItem<TEmulationType>(8112, TEmulationType.et288diskette),
                new ViewModelItem<TEmulationType>(8113, TEmulationType.etHardDrive)
            };
            _currentEmulationType = _emulationTypesCollection[0];
        }

        /// <summary>
        /// The image the project is made from: setting it imports the image's files.
        /// </summary>
        public string ImagePath
        {
            get { return _imagePath; }
            set
            {
                if (_imagePath == value) return;
                _imagePath = value;
                OnPropertyChanged("ImagePath");
                if (!string.IsNullOrEmpty(value))
                    OnImageImport(value);
            }
        }

        /// <summary>
        /// Set by the wizard while the project page (not its password or boot page) is shown.
        /// </summary>
        public bool IsDataProjectPageShown { get; set; }

        #region Device and options of the advanced page

        public ViewModelItemIPhysicalDevice CurrentPhysicalDevice
        {
            get { return AdvancedPage.CurrentPhysicalDevice; }
        }

        public ViewModelItem<TSpeed> CurrentSpeed
        {
            get { return AdvancedPage.CurrentSpeed; }
        }

        public ViewModelItem<DiskFileSystemType> CurrentFileSystem
        {
            get { return AdvancedPage.CurrentFileSystem; }
        }

        public bool Finalize
        {
            get { return AdvancedPage.Finalize; }
        }

        public bool Verify
        {
            get { return AdvancedPage.Verify; }
        }

        public bool DeleteFiles
        {
            get { return AdvancedPage.DeleteFiles; }
        }

        #endregion

        #region Password

        /// <summary>
        /// The user asks for the project to be protected by a password: the wizard then shows its
        /// password page.
        /// </summary>
        public bool BurnProtectedShowPasswordSettings
        {
            get { return _burnProtectedShowPasswordSettings; }
            set
            {
                if (_burnProtectedShowPasswordSettings == value) return;
                _burnProtectedShowPasswordSettings = value;
                OnPropertyChanged("BurnProtectedShowPasswordSettings");
                OnPropertyChanged("IsSetPasswordEnabled");
            }
        }

        public bool IsSetPasswordOptional { get; set; }

        public bool IsSetPasswordEnabled
        {
            get { return BurnProtectedShowPasswordSettings; }
        }

        public bool IsSetPasswordChecked
        {
            get { return _isSetPasswordChecked; }
            set
            {
                if (_isSetPasswordChecked == value) return;
                _isSetPasswordChecked = value;
                OnPropertyChanged("IsSetPasswordChecked");
                OnPropertyChanged("NextIsEnabled");
            }
        }

        public string Password
        {
            get { return _password; }
            set
            {
                if (_password == value) return;
                _password = value;
                OnPropertyChanged("Password");
                OnPropertyChanged("NextIsEnabled");
            }
        }

        public string PasswordConfirm
        {
            get { return _passwordConfirm; }
            set
            {
                if (_passwordConfirm == value) return;
                _passwordConfirm = value;
                OnPropertyChanged("PasswordConfirm");
                OnPropertyChanged("NextIsEnabled");
            }
        }

        #endregion

        #region Boot

        /// <summary>
        /// Hex, as the boot page shows it ("7C0").
        /// </summary>
        public string LoadSegment
        {
            get { return _loadSegment; }
            set
            {
                if (_loadSegment == value) return;
                _loadSegment = value;
                OnPropertyChanged("LoadSegment");
                OnPropertyChanged("NextIsEnabled");
            }
        }

        public uint SectorsCount
        {
            get { return _sectorsCount; }
            set
            {
                if (_sectorsCount == value) return;
                _sectorsCount = value;
                OnPropertyChanged("SectorsCount");
            }
        }

        public List<ViewModelItem<TEmulationType>> EmulationTypesCollection
        {
            get { return _emulationTypesCollection; }
        }

        public ViewModelItem<TEmulationType> CurrentEmulationType
        {
            get { return _currentEmulationType; }
            set
            {
                if (_currentEmulationType == value) return;
                _currentEmulationType = value;
                OnPropertyChanged("CurrentEmulationType");
            }
        }

        #endregion

        /// <summary>
        /// On the password page the password must be given and typed twice alike; on the boot page
        /// the load segment must be hex of four digits at most.
        /// </summary>
        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            if (!base.CanMoveToNextPage(resetErrorState, notifyLinkedModel))
                return false;
            if (!IsDataProjectPageShown && IsSetPasswordChecked && !WizardPageValidations.IsPasswordParamsValid(this, !IsSetPasswordOptional))
                return false;
            if (!IsDataProjectPageShown && IsBootable && Validators.ValidateHex(LoadSegment, 4) != null)
            {
                ErrorText.TranslationId = 8510;
                return false;
            }
            return true;
        }

        /// <summary>
        /// The device list of the advanced page is read when the page is first shown, and follows
        /// device changes while the page is shown, as on a device page.
        /// </summary>
        public override void OnShowPage()
        {
            AdvancedPage.OnShowPage();
            base.OnShowPage();
        }

        public override void OnHidePage()
        {
            AdvancedPage.OnHidePage();
            base.OnHidePage();
        }

        public override void SetInitialValues()
        {
            base.SetInitialValues();
            Password = PasswordConfirm = "";
        }
    }
}
