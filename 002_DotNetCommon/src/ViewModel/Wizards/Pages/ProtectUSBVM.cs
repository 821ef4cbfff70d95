/*
 * Drives a wizard page that writes a project to USB storage behind a password that cannot be
 * switched off. Edits to either password field re-raise NextIsEnabled. CanMoveToNextPage checks
 * the base rules first, then free space, then the password fields, and finally adds a non-blocking
 * notice while formatting. Going back clears the project instead of navigating. SaveFieldStates
 * keeps the file system and LoadFieldStates restores it, but the passwords always come back empty.
 * ChangeProgress adds to, subtracts from or replaces the planned size.
 */
using DotNetCommon.Enums;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using JalraLia.NET.Common.Interfaces;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.View.SecondaryWindows.DTMessageBox;
using System.Windows;

namespace DotNetCommon.ViewModel.Wizards.Pages {
    /// <summary>
    /// viewmodel class for the ProtectUSBPage.xaml
    /// </summary>
    public class ProtectUSBVM : USBCollectionDeviceBaseVM, IPasswordSetModel {
        /// <summary>
        /// Written by SaveFieldStates and read back by LoadFieldStates; it stays at HDDFS's default
        /// value until the first save.
        /// </summary>
        private HDDFS _savedFileSystem;

        public bool IsSetPasswordOptional {
            get { return false; }
        }

        /// <summary>
        /// The password is mandatory, so this always reads true and the setter discards whatever
        /// the view binds into it.
        /// </summary>
        public bool IsSetPasswordChecked {
            get { return true; }
            set {}
        }

        public bool IsSetPasswordEnabled {
            get { return true; }
        }

        private string _password;
        public string Password {
            get { return _password; }
            set {
                // The early return skips redundant notifications; NextIsEnabled is raised again
                // because page validity depends on both password fields.
                if (value == _password) { return; }
                _password = value;
                OnPropertyChanged("Password");
                OnPropertyChanged("NextIsEnabled");
            }
        }

        private string _passwordConfirm;
        public string PasswordConfirm {
            get { return _passwordConfirm; }
            set {
                if (value == _passwordConfirm) { return; }
                _passwordConfirm = value;
                OnPropertyChanged("PasswordConfirm");
                OnPropertyChanged("NextIsEnabled");
            }
        }

        public string IsSetPasswordCheckBoxTooltip {
            get { return null; }
        }

        /// <summary>
        /// Elevation is requested on Next only while formatting is pending.
        /// </summary>
        public override bool NextButtonUacRequired {
            get { return IsFormatting; }
        }

        #region Public Methods
        public ProtectUSBVM(DTWizardBase wizard)
            : base(wizard) { }

        public override bool MovePrevPageCommandExecute() {
            //not supported: going back drops the project instead
            Wizard.ClearProject();
			// Returning false keeps the wizard from moving back; ClearProject has already run.
			return false;
        }

        public override bool MoveNextPageCommandExecute() {
            // This uses the same translation id as the space check in CanMoveToNextPage, shown
            // here as a blocking dialog.
            if (ExceededSpace > 0)
            {
                DTMessageBox.Show(Wizard.WizardWindow, DTLocalization.GetString(4438),
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }
            
            return base.MoveNextPageCommandExecute();
        }

        public bool IsUsbMode {
            get { return true; }
        }

        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true) {
            // The checks run in order and the first failure returns false, having set its own
            // error text where it has one.
            if (!base.CanMoveToNextPage(false, notifyLinkedModel))
                return false;

            if (ExceededSpace > 0)
            {
                ErrorText.TranslationId = 4438;//Error message for not enough space
                return false;
            }

            if (!WizardPageValidations.IsPasswordParamsValid(this, true)) { return false; }
            // Formatting does not block the page: it sets an informational notice and takes the
            // result from the base check again, passing resetErrorState as false.
            if (IsFormatting) {
                ErrorText.TranslationId = 6167;//message about newly found devices with different format
                ErrorMessageImage = MessageBoxImage.Asterisk;
                return base.CanMoveToNextPage(false, notifyLinkedModel);
            }

            // Only this final path passes the caller's resetErrorState through.
            return base.CanMoveToNextPage(resetErrorState, notifyLinkedModel);
        }

        /// <summary>
        /// This copies the space figures to the linked project before the base status update, and
        /// throws InvalidCastException if the linked model is not a WriteDataProjectVM.
        /// </summary>
        protected override void SetDiscInfoStatus() {
            ((WriteDataProjectVM)LinkedViewModelVM).UsedSpace = UsedSpace;
            ((WriteDataProjectVM)LinkedViewModelVM).FreeSpace = FreeSpace;
            ((WriteDataProjectVM)LinkedViewModelVM).MaxSpace = MaxSpace;
            ((WriteDataProjectVM)LinkedViewModelVM).PlannedSpace = PlannedSpace;
            base.SetDiscInfoStatus();
        }

        public override void SetInitialValues() {
            base.SetInitialValues();
            Password = PasswordConfirm = "";
            FileSystem=HDDFS.NTFS;
        }

        /// <summary>
        /// With PlannedSpace at 100, (true, 30) gives 130 and (false, 30) gives 70; when overwrite
        /// is true the result is 30 whatever add is.
        /// </summary>
        public void ChangeProgress(bool add, long size, bool overwrite = false) {
            if (overwrite) {
                PlannedSpace = size;
            } else if (add) {
                PlannedSpace = PlannedSpace + size;
            } else {
                PlannedSpace = PlannedSpace - size;
            }
            OnPropertyChanged("UsedSpace");
            OnPropertyChanged("UsedSpaceStr");
            OnPropertyChanged("NextIsEnabled");
        }
        #endregion

        #region Protected Methods
        protected override void LoadFieldStates() {
            base.LoadFieldStates();
            // Passwords are never restored, so the user must enter them again on each return to
            // the page.
            FileSystem = _savedFileSystem;
            //sets empty pass
            Password = PasswordConfirm = "";
        }

        public override void SaveFieldStates() {
            base.SaveFieldStates();
            _savedFileSystem = FileSystem;
        }

        #endregion
    }
}
