/*
 * Page of the protected-data USB wizard, which requires a password and watches the space used on
 * the device. Its password options are fixed: a password must be set and cannot be turned off.
 * CanMoveToNextPage first asks the base class, then refuses while ExceededSpace is above zero,
 * then validates the password. ChangeProgress adjusts the planned space, and SetDiscInfoStatus
 * copies the space figures to the linked WriteDataProjectVM.
 */
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using DotNetCommon.ViewModel.Wizards.Base;
using EngineLib;
using BaseApp;
using ObneVik.ViewModel.Interfaces;
using System.Windows;
using ObneVik.View.SecondaryWindows;

namespace ObneVik.ViewModel.Wizards.Pages
{
    class ProtectUSBVM : USBCollectionDeviceBaseVM, IPasswordSetModel
    {
        #region IPasswordSetModel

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

        public string IsSetPasswordCheckBoxTooltip
        {
            get { return null; }
        }
        #endregion

        #region ICreateUSBModel

        public bool IsUsbMode
        {
            get { return true; }
        }
        #endregion

        public ProtectUSBVM(DTWizardBase wizard)
            : base(wizard)
        {
            FileSystem = HDDFS.NTFS;
        }


        #region overrides

        /// <summary>
        /// Процедура, вызваемая перед переходом на предыдущую страницу мастера. Базовый метод ничего не делает.
        /// </summary>
        public override bool MovePrevPageCommandExecute()
        {
            // Clears the wizard's project on the way back and reports false to the caller.
            Wizard.ClearProject();
            return false;
        }

        public override bool MoveNextPageCommandExecute()
        {
            // Checked again here: while ExceededSpace is above zero, a modal error box owned by
            // the wizard window is shown and the page stays where it is.
            if (ExceededSpace > 0)
            {
                DTMessageBox.Show(Wizard.WizardWindow, Localization.GetString(4438), MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return false;
            }
            else
                return base.MoveNextPageCommandExecute();
        }

        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            // The first base call passes false for resetErrorState. The base runs again with the
            // caller's arguments only after the space and password checks pass.
            if (!base.CanMoveToNextPage(false, notifyLinkedModel))
                return false;

            if (ExceededSpace > 0)
            {
                // Sets the over-limit error directly; no password check runs in this case.
                ErrorText.TranslationId = (int)Localization.TranslationID.OVER_SENCE_ERR;
                return false;
            }

            if (Utils.WizardPageValidations.IsPasswordParamsValid(this) == false)
                return false;

            return base.CanMoveToNextPage(resetErrorState, notifyLinkedModel);
        }

        //Вставляем рассчёт заброненного места сюда, чтобы в one-click не нарушалась очередь переопределения свойств.
        protected override void SetDiscInfoStatus()
        {
            ((WriteDataProjectVM)LinkedViewModelVM).UsedSpace = UsedSpace;
            ((WriteDataProjectVM)LinkedViewModelVM).FreeSpace = FreeSpace; 
            ((WriteDataProjectVM)LinkedViewModelVM).MaxSpace = MaxSpace;
            ((WriteDataProjectVM)LinkedViewModelVM).PlannedSpace = PlannedSpace;

            // Runs after the linked WriteDataProjectVM has received the used, free, max and
            // planned space.
            base.SetDiscInfoStatus();
        }

        public void ChangeProgress(bool add, long size, bool owerwrite = false)
        {
            // Overwrite takes precedence over add. Starting from PlannedSpace 100, (true, 50)
            // gives 150, (false, 30) gives 70, and (true, 10, true) gives 10.
            if (owerwrite)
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

            OnPropertyChanged("UsedSpace");
            OnPropertyChanged("UsedSpaceStr");
            OnPropertyChanged("NextIsEnabled");
        }


        #endregion
    }
}
