using System;
using DotNetCommon;
using DotNetCommon.ViewModel.Wizards;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages;
using ObneVik.View.WizardPages;
using ObneVik.ViewModel.Wizards.Pages;

namespace ObneVik.ViewModel.Wizards
{
    /// <summary>
    /// Wizard that writes a data project protected by a password, to a USB drive or a disc: the
    /// device, the project (whose advanced page is the device page), the USB drive and its
    /// password or the disc's password page, then the progress page, reached by Next, which burns
    /// the protected tree.
    /// </summary>
    class ProtectedDataWizard : DTWizardBase
    {
        private WizardPageViewAndModel _dataProjectViewModelPair;
        private WizardPageViewAndModel _protectedPropertiesViewModelPair;

        private ProtectedDataDeviceSelectionVM _deviceSelectionVM;
        private WriteDataProjectVM _writeDataProjectVM;
        private ProtectUSBVM _protectUSBVM;
        private ProgressPageVM _progressPageVM;

        public ProtectedDataWizard(DTWizardHostBase wizardModel) : base(wizardModel, ProjectType.WriteProtectedData)
        {
        }

        public override void ClearProject()
        {
            if (_writeDataProjectVM != null)
                _writeDataProjectVM.Clear();
            base.ClearProject();
        }

        protected override void CreatePages()
        {
            base.CreatePages();

            _deviceSelectionVM = new ProtectedDataDeviceSelectionVM(this);
            pages.Add(new WizardPageViewAndModel(new ProtectedDataDeviceSelectionView(), _deviceSelectionVM));

            _writeDataProjectVM = new WriteDataProjectVM(this);
            _writeDataProjectVM.IsSetPasswordOptional = false;
            pages.Add(_dataProjectViewModelPair = new WizardPageViewAndModel(new DataProjectPageView(), _writeDataProjectVM));

            _protectUSBVM = new ProtectUSBVM(this);
            _protectUSBVM.LinkedViewModelVM = _writeDataProjectVM;
            pages.Add(new WizardPageViewAndModel(new ProtectUSBView(), _protectUSBVM));

            pages.Add(_protectedPropertiesViewModelPair = new WizardPageViewAndModel(new ProtectedPropertiesView(), _writeDataProjectVM));

            _progressPageVM = new ProgressPageVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateProgressPage(), _progressPageVM));
        }

        public override void OnShowPage(WizardPageViewAndModel pageViewAndModelPair)
        {
            _writeDataProjectVM.IsDataProjectPageShown = false;
            if (pageViewAndModelPair == _dataProjectViewModelPair)
            {
                // The project is written to the device chosen on the first page; a USB drive then
                // gets its own page, a disc the password page.
                if (BaseApp.NextPressed)
                    _writeDataProjectVM.SetAdvancedPage(_deviceSelectionVM);
                _protectUSBVM.IsShouldBeShown = _deviceSelectionVM.IsUsbMode;
                _writeDataProjectVM.IsSetPasswordChecked = false;
                _writeDataProjectVM.IsDataProjectPageShown = true;
            }
            if (pageViewAndModelPair.Model == _protectUSBVM && _deviceSelectionVM.IsUsbMode)
            {
                // The project's size is handed on first, so the stick is measured against it (the
                // USB page copies its figures back to the project).
                _protectUSBVM.ChangeProgress(false, _writeDataProjectVM.PlannedSpace, true);
                _protectUSBVM.CurrentUSBDevice = (UsbInfo)_deviceSelectionVM.CurrentPhysicalDevice.Value;
            }
            if (pageViewAndModelPair == _protectedPropertiesViewModelPair)
            {
                if (_deviceSelectionVM.IsUsbMode)
                {
                    if (BaseApp.NextPressed)
                        MoveToNextPage();
                    if (BaseApp.PreviousPressed)
                        MovePreviousCommand.Execute(null);
                    return;
                }
                _writeDataProjectVM.IsSetPasswordChecked = true;
            }
            if (_progressPageVM == pageViewAndModelPair.Model && BaseApp.NextPressed)
            {
                EngineLib.IMediaManager mediaManager = BaseApp.daemonEngine.GetMediaManager();
                EngineLib.IBurnParameters burnParameters;
                mediaManager.CreateBurnParameters(out burnParameters);

                string password;
                if (_deviceSelectionVM.IsUsbMode)
                {
                    burnParameters.SetDevice(new UsbInfo(_protectUSBVM.CurrentUSBDevice));
                    password = _protectUSBVM.Password;
                }
                else
                {
                    burnParameters.SetDevice(_deviceSelectionVM.CurrentPhysicalDevice.Value);
                    burnParameters.SetWriteSpeed(_deviceSelectionVM.CurrentSpeed.Value);
                    burnParameters.SetEraseBeforeBurning(Convert.ToInt32(_deviceSelectionVM.NeedErase));
                    burnParameters.SetFinalize(Convert.ToInt32(_deviceSelectionVM.Finalize));
                    burnParameters.SetVerify(Convert.ToInt32(_deviceSelectionVM.Verify));
                    password = _writeDataProjectVM.Password;
                }
                burnParameters.SetAsynchronous(1);
                burnParameters.SetLogHandler(_progressPageVM);
                mediaManager.BurnProtectedTree(burnParameters, _writeDataProjectVM.ProjectTree, _writeDataProjectVM.CurrentFileSystem.Value, password);
            }

            base.OnShowPage(pageViewAndModelPair);
        }
    }
}
