using System;
using System.Globalization;
using DotNetCommon;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages;
using ObneVik.View.WizardPages;

namespace ObneVik.ViewModel.Wizards
{
    /// <summary>
    /// Wizard that burns a data project. The password and boot pages share one view model with the
    /// project page and are skipped when they do not apply.
    /// </summary>
    class BurnDataDiscWizard : DTWizardBase
    {
        private WizardPageViewAndModel _dataProjectViewModelPair;
        private WizardPageViewAndModel _protectedPropertiesViewModelPair;
        private WizardPageViewAndModel _bootablePropertiesViewModelPair;

        internal WriteDataProjectVM _writeDataProjectVM;
        private ProgressPageVM _progressPageVM;

        public override int PreProgressPageNextBtnTextTranslationId
        {
            get { return 8479; }
        }

        public BurnDataDiscWizard(DTWizardHostBase wizardModel) : base(wizardModel, ProjectType.BurnData)
        {
            EventAggregator.OnBurnDataFinished += OnBurnDataFinished;
        }
        
        void OnBurnDataFinished(bool isCanceling, int result)
        {
            if (result == 0)
                ClearProject();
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

            _writeDataProjectVM = new WriteDataProjectVM(this, true, false);
            pages.Add(_dataProjectViewModelPair = new WizardPageViewAndModel(new DataProjectPageView(), _writeDataProjectVM));
            pages.Add(_protectedPropertiesViewModelPair = new WizardPageViewAndModel(new ProtectedPropertiesView(), _writeDataProjectVM));
            pages.Add(_bootablePropertiesViewModelPair = new WizardPageViewAndModel(new BootablePropertiesPageView(), _writeDataProjectVM));

            // For this wizard, setting a password is not optional.
            _writeDataProjectVM.IsSetPasswordOptional = false;

            _progressPageVM = new ProgressPageVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateProgressPage(), _progressPageVM));
        }

        public override void OnShowPage(WizardPageViewAndModel pageViewAndModelPair)
        {
            // This is cleared on every page change, and only the project page sets it back to
            // true.
            _writeDataProjectVM.IsDataProjectPageShown = false;
            if (pageViewAndModelPair == _protectedPropertiesViewModelPair)
            {
                // When password settings are hidden, the page passes itself on in the direction
                // the user was moving. This return skips base.OnShowPage for the page being
                // skipped.
                if (!_writeDataProjectVM.BurnProtectedShowPasswordSettings)
                {
                    if (BaseApp.NextPressed)
                    {
                        MoveToNextPage();
                    }
                    if (BaseApp.PreviousPressed)
                    {
                        MovePreviousCommand.Execute(null);
                    }
                }
                else
                {
                    _writeDataProjectVM.SetNextButtonText();
                    _writeDataProjectVM.OnPropertyChanged("NextButtonStyle");

                    // Showing this page means a password will be set, so the checkbox is ticked.
                    // This is what makes the burn below use BurnProtectedTree.
                    _writeDataProjectVM.IsSetPasswordChecked = true;
                }
                return;
            }
            if (pageViewAndModelPair == _bootablePropertiesViewModelPair)
            {
                // A boot page that does not apply is skipped the same way. The button text is
                // still updated in both cases.
                if (!_writeDataProjectVM.IsBootable)
                {
                    if (BaseApp.NextPressed)
                    {
                        MoveToNextPage();
                    }
                    if (BaseApp.PreviousPressed)
                    {
                        MovePreviousCommand.Execute(null);
                    }
                }
                
                _writeDataProjectVM.SetNextButtonText();
                _writeDataProjectVM.OnPropertyChanged("NextButtonStyle");
                
                return;
            }
            if (pageViewAndModelPair == _dataProjectViewModelPair)
            {
                // Going back to the project page turns protection off until the password page is
                // shown again.
                _writeDataProjectVM.IsSetPasswordChecked = false;
                _writeDataProjectVM.IsDataProjectPageShown = true;

                _writeDataProjectVM.SetNextButtonText();
                _writeDataProjectVM.OnPropertyChanged("NextButtonStyle");
            }
            // As in the audio wizard, only entering the progress page by pressing Next starts a
            // burn.
            if (_progressPageVM == pageViewAndModelPair.Model && BaseApp.NextPressed)
            {
                Settings.SetValue("GuiNamespace", "CurrentDevice", BaseApp.CurrentDevice);

                EngineLib.IMediaManager mediaManager = BaseApp.daemonEngine.GetMediaManager();
                EngineLib.IBurnParameters burnParameters;

                mediaManager.CreateBurnParameters(out burnParameters);

                burnParameters.SetDevice(_writeDataProjectVM.CurrentPhysicalDevice.Value);
                burnParameters.SetEraseBeforeBurning(Convert.ToInt32(_writeDataProjectVM.NeedErase));
                burnParameters.SetWriteSpeed(_writeDataProjectVM.CurrentSpeed.Value);
                burnParameters.SetDeleteSource(Convert.ToInt32(_writeDataProjectVM.DeleteFiles));
                burnParameters.SetFinalize(Convert.ToInt32(_writeDataProjectVM.Finalize));
                burnParameters.SetVerify(Convert.ToInt32(_writeDataProjectVM.Verify));
                burnParameters.SetAsynchronous(1);
                burnParameters.SetLogHandler(_progressPageVM);
                if (_writeDataProjectVM.IsBootable)
                {

                    // LoadSegment is parsed as hex, so "7C0" becomes 0x07C0, which is 1984. Text
                    // that is not hex, or a value above FFFF, throws here before any burn starts.
                    UInt16 loadSegment = UInt16.Parse(_writeDataProjectVM.LoadSegment, NumberStyles.HexNumber);
                    // The cast keeps only the low 16 bits, so a count of 65537 becomes 1.
                    UInt16 sectorsCount = (UInt16)_writeDataProjectVM.SectorsCount;
					_writeDataProjectVM.ProjectTree.SetBootParameters(_writeDataProjectVM.CurrentEmulationType.Value, loadSegment, sectorsCount);
                }
                // A protected burn needs the password option both enabled and ticked. Otherwise a
                // plain burn runs with the same parameters.
                if (_writeDataProjectVM.IsSetPasswordEnabled && _writeDataProjectVM.IsSetPasswordChecked)
                {
                    mediaManager.BurnProtectedTree(burnParameters, _writeDataProjectVM.ProjectTree, _writeDataProjectVM.CurrentFileSystem.Value, _writeDataProjectVM.Password);
                }
                else
                    mediaManager.BurnTree(burnParameters, _writeDataProjectVM.ProjectTree, _writeDataProjectVM.CurrentFileSystem.Value);

    
                
            }

            base.OnShowPage(pageViewAndModelPair);
        }
    }
}
