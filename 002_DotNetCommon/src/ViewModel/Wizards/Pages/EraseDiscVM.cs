/*
 * A wizard page for erasing a disc holds the quick/full erase choice and reports CurrentEraseType
 * from the quick flag alone. Next proceeds only after the burn-target validation and a
 * rewritable-disc check pass, and that check also switches SpeedEnabled on or off. Moving back is
 * refused, and moving next stores the chosen drive's position in PhysicalDevices into
 * BaseApp.CurrentDevice before the base step runs.
 */
using EngineLib;
using System.Windows;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using DotNetCommon.ViewModel.Base;

namespace DotNetCommon.ViewModel.Wizards.Pages
{
    internal class EraseDiscVM : DeviceInfo
    {
        /// <summary>
        /// True selects edQuick in CurrentEraseType; the setter raises a change only when the value
        /// actually differs.
        /// </summary>
        public bool IsQuickErase
        {
            get => _isQuickErase;
            set
            {
                if (_isQuickErase == value)
                    return;
                _isQuickErase = value;
                OnPropertyChanged(nameof(IsQuickErase));
            }
        }

        public bool IsFullErase
        {
            get => _isFullErase;
            set
            {
                if (_isFullErase == value)
                    return;
                _isFullErase = value;
                // CurrentEraseType reads only IsQuickErase.
                OnPropertyChanged(nameof(IsFullErase));
            }
        }

        public EraseDiscVM(DTWizardBase wizard) : base(wizard, true)
        {
            PageName.TranslationId = 8101;
            PageName.IsUpperCase = true;
            // Quick erase is the initial choice; the fields are set directly, so no change
            // notifications are raised during construction.
            _isQuickErase = true;
            _isFullErase = false;
        }

        public override bool MovePrevPageCommandExecute()
        {
            return false;
        }

        public override bool MoveNextPageCommandExecute()
        {
            // The position is stored before the base step runs, so it is already set for anything
            // that step does.
            BaseApp.CurrentDevice = PhysicalDevices.IndexOf(CurrentPhysicalDevice);
            return base.MoveNextPageCommandExecute();
        }

        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            if (!WizardPageValidations.IsBurnToDiscValid(this))
                return false;
            // Reached only after the burn validation passes; a disc that is not rewritable turns
            // speed off and sets the error text and icon, so the base check runs only for a
            // rewritable disc.
            if (!EngineHelper.IsRWDisc(CurrentDiskType))
            {
                SpeedEnabled = false;
                ErrorText.TranslationId = 8731;
                ErrorMessageImage = MessageBoxImage.Error;
                return false;
            }

            SpeedEnabled = true;
            return base.CanMoveToNextPage(resetErrorState, notifyLinkedModel);
        }

        public override Style NextButtonStyle => Application.Current.TryFindResource("ButtonOrange") as Style;

        public override void Refresh()
        {
            RefreshDevices();
        }
        

        public bool SpeedEnabled
        {
            get => _isSpeedEnabled;
            set
            {
                if (_isSpeedEnabled == value)
                    return;
                _isSpeedEnabled = value;
                OnPropertyChanged(nameof(SpeedEnabled));
            }
        }

        public EraseDiskType CurrentEraseType
        {
            get
            {
                if (IsQuickErase)
                    return EraseDiskType.edQuick;
                // Whenever IsQuickErase is false, whatever IsFullErase holds, the result is
                // eqFull.
                return EraseDiskType.eqFull;
            }
        }
        private bool _isQuickErase;
        private bool _isFullErase;
        private bool _isSpeedEnabled;
    }
}
