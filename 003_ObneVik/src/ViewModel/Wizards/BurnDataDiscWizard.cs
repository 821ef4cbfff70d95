/*
 * Defines the data disc burning wizard: a data project page, a password page and a boot options
 * page, all backed by one WriteDataProjectVM, followed by a progress page. OnShowPage skips the
 * password and boot pages in the direction the user was moving when their options are off, and
 * keeps the Next button text and style in step. When Next leads to the progress page it starts an
 * asynchronous burn of the project tree, password-protected or plain. A zero result from the
 * burn-finished event clears the project.
 */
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
    class BurnDataDiscWizard : DTWizardBase
    {
        /// <summary>
        /// The pages are kept as pairs because the three share WriteDataProjectVM and so can't be
        /// told apart by their model.
        /// </summary>
        private WizardPageViewAndModel _dataProjectViewModelPair;
        private WizardPageViewAndModel _protectedPropertiesViewModelPair;
        private WizardPageViewAndModel _bootablePropertiesViewModelPair;

        internal WriteDataProjectVM WriteDataProjectVM;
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
            if (WriteDataProjectVM != null)
                WriteDataProjectVM.Clear();
            base.ClearProject();
        }

        protected override void CreatePages()
        {
            base.CreatePages();

            WriteDataProjectVM = new WriteDataProjectVM(this, true, false);
            pages.Add(_dataProjectViewModelPair = new WizardPageViewAndModel(new DataProjectPageView(), WriteDataProjectVM));
            pages.Add(_protectedPropertiesViewModelPair = new WizardPageViewAndModel(new ProtectedPropertiesView(), WriteDataProjectVM));
            pages.Add(_bootablePropertiesViewModelPair = new WizardPageViewAndModel(new BootablePropertiesPageView(), WriteDataProjectVM));

            WriteDataProjectVM.IsSetPasswordOptional = false;

            _progressPageVM = new ProgressPageVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateProgressPage(), _progressPageVM));
        }

        public override void OnShowPage(WizardPageViewAndModel pageViewAndModelPair)
        {
            // Cleared on every page change and set again only for the data project page.
            WriteDataProjectVM.IsDataProjectPageShown = false;
            if (pageViewAndModelPair == _protectedPropertiesViewModelPair)
            {
                // With password settings off, the page is skipped: forward when Next led here,
                // back when Previous did.
                if (!WriteDataProjectVM.BurnProtectedShowPasswordSettings)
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
                    WriteDataProjectVM.SetNextButtonText();
                    WriteDataProjectVM.OnPropertyChanged("NextButtonStyle");

                    // Showing the password page checks the option; going back to the data project
                    // page unchecks it.
                    WriteDataProjectVM.IsSetPasswordChecked = true;
                }
                // The password and boot pages return here without calling base.OnShowPage.
                return;
            }
            if (pageViewAndModelPair == _bootablePropertiesViewModelPair)
            {
                // The boot page is skipped the same way when the disc is not bootable; the Next
                // button text is updated either way.
                if (!WriteDataProjectVM.IsBootable)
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
                
                WriteDataProjectVM.SetNextButtonText();
                WriteDataProjectVM.OnPropertyChanged("NextButtonStyle");
                
                return;
            }
            if (pageViewAndModelPair == _dataProjectViewModelPair)
            {
                WriteDataProjectVM.IsSetPasswordChecked = false;
                // Only this page sets IsDataProjectPageShown, and it still falls through to base
                // handling below.
                WriteDataProjectVM.IsDataProjectPageShown = true;

                WriteDataProjectVM.SetNextButtonText();
                WriteDataProjectVM.OnPropertyChanged("NextButtonStyle");
            }
            // The burn starts only when Next leads to the progress page.
            if (_progressPageVM == pageViewAndModelPair.Model && BaseApp.NextPressed)
            {
                Settings.SetValue("GuiNamespace", "CurrentDevice", BaseApp.CurrentDevice);

                EngineLib.IMediaManager mediaManager = BaseApp.daemonEngine.GetMediaManager();
                EngineLib.IBurnParameters burnParameters;

                mediaManager.CreateBurnParameters(out burnParameters);

                burnParameters.SetDevice(WriteDataProjectVM.CurrentPhysicalDevice.Value);
                burnParameters.SetEraseBeforeBurning(Convert.ToInt32(WriteDataProjectVM.NeedErase));
                burnParameters.SetWriteSpeed(WriteDataProjectVM.CurrentSpeed.Value);
                burnParameters.SetDeleteSource(Convert.ToInt32(WriteDataProjectVM.DeleteFiles));
                burnParameters.SetFinalize(Convert.ToInt32(WriteDataProjectVM.Finalize));
                // Only this data wizard sets Verify; the audio wizard does not.
                burnParameters.SetVerify(Convert.ToInt32(WriteDataProjectVM.Verify));
                burnParameters.SetAsynchronous(1);
                burnParameters.SetLogHandler(_progressPageVM);
                if (WriteDataProjectVM.IsBootable)
                {
                    // LoadSegment is hex text, so "1A" gives 26, while non-hex text or a value
                    // above FFFF throws; SectorsCount is cast and keeps only its low 16 bits.
                    UInt16 loadSegment = UInt16.Parse(WriteDataProjectVM.LoadSegment, NumberStyles.HexNumber);
                    UInt16 sectorsCount = (UInt16)WriteDataProjectVM.SectorsCount;
                    WriteDataProjectVM.ProjectTree.SetBootParameters(WriteDataProjectVM.CurrentEmulationType.Value, loadSegment, sectorsCount);
                }
                // The protected burn needs the password option both enabled and checked; otherwise
                // the tree is burned without a password.
                if (WriteDataProjectVM.IsSetPasswordEnabled && WriteDataProjectVM.IsSetPasswordChecked)
                {
                    mediaManager.BurnProtectedTree(burnParameters, WriteDataProjectVM.ProjectTree, WriteDataProjectVM.CurrentFileSystem.Value, WriteDataProjectVM.Password);
                }
                else
                    mediaManager.BurnTree(burnParameters, WriteDataProjectVM.ProjectTree, WriteDataProjectVM.CurrentFileSystem.Value);
            }

            // Reached for the data project and progress pages.
            base.OnShowPage(pageViewAndModelPair);
        }
    }
}
