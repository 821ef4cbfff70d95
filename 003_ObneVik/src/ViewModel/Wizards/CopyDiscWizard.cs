/*
 * Builds the copy page and the progress page and starts the disc copy from OnShowPage. When the
 * progress page is entered through Next, the current device is saved to settings and disk copy
 * parameters from the engine's media manager are filled from the copy page model. The copy then
 * runs asynchronously with the progress page as its log handler, so it reports into that page
 * after OnShowPage returns.
 */
using System;
using System.Collections.Generic;
using DotNetCommon;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages;
using JalraLia.NET.Common.Localization;
using ObneVik.ViewModel.Wizards.Pages;

namespace ObneVik.ViewModel.Wizards
{
    /// <summary>
    /// Wizard that copies a disc, on the fly or through an image file. Copying starts when the
    /// progress page is entered by pressing Next.
    /// </summary>
    class CopyDiscWizard : DTWizardBase
    {
        private CopyDiscVM _copyDiscVM;
        private ProgressPageVM _progressPageVM;

        public override int PreProgressPageNextBtnTextTranslationId
        {
            get { return 8479; }
        }

        public CopyDiscWizard(DTWizardHostBase wizardModel) : base(wizardModel, ProjectType.CopyDisc)
        {
        }

        protected override void CreatePages()
        {
            base.CreatePages();

            _copyDiscVM = new CopyDiscVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateCopyDiscPage(), _copyDiscVM));

            _progressPageVM = new ProgressPageVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateProgressPage(), _progressPageVM));
        }

        public override void OnShowPage(WizardPageViewAndModel pageViewAndModelPair)
        {
            // Only entering the progress page through Next starts a copy.
            if (_progressPageVM == pageViewAndModelPair.Model && BaseApp.NextPressed)
            {
                SaveFieldStates();
                Settings.SetValue("GuiNamespace", "CurrentDevice", BaseApp.CurrentDevice);
                EngineLib.IMediaManager mediaManager = BaseApp.daemonEngine.GetMediaManager();
                EngineLib.IDiskCopyParameters copyParameters;

                mediaManager.CreateDiskCopyParameters(out copyParameters);

                // Both the source and the target drives must be selected by this point, because
                // their Value is read without a check.
                copyParameters.SetSourceDevice(_copyDiscVM.CurrentSourcePhysicalDevice.Value);
                copyParameters.SetTargetDevice(_copyDiscVM.CurrentPhysicalDevice.Value);
                // With no speed chosen, the call is skipped and the speed stays as
                // CreateDiskCopyParameters made it.
                if (_copyDiscVM.CurrentSpeed != null)
                    copyParameters.SetWriteSpeed(_copyDiscVM.CurrentSpeed.Value);
                copyParameters.SetFinalize(Convert.ToInt32(_copyDiscVM.Finalize));
                // When on-the-fly copying is not enabled, 0 is passed whatever CopyOnFly holds;
                // when it is enabled, CopyOnFly is passed as it is.
                copyParameters.SetOnTheFly(_copyDiscVM.CopyOnFlyEnabled ? _copyDiscVM.CopyOnFly : 0);
                // The image path and the delete-on-finish flag are passed in both modes.
                copyParameters.SetImagePath(_copyDiscVM.ImagePath);
                copyParameters.SetDeleteImage(_copyDiscVM.ClearOnFinish);
                copyParameters.SetCopiesCount(_copyDiscVM.GetNumberOfCopies());
                copyParameters.SetAsynchronous(1);
                copyParameters.SetLogHandler(_progressPageVM);

                mediaManager.CopyDisk(copyParameters);

                _progressPageVM.DiscTypeStr = _copyDiscVM.MediaTypeStr;
                _progressPageVM.DiscSizeStr = _copyDiscVM.MediaSizeStr;
                // The description names the target drive first, then the source drive.
                _progressPageVM.OperationDescriptionDictionary = new Dictionary<string, string>
                {
                    { DTLocalization.GetString(5184), _copyDiscVM.CurrentPhysicalDevice.DisplayName },
                    { DTLocalization.GetString(8901), _copyDiscVM.CurrentSourcePhysicalDevice.DisplayName }
                };
            }

            base.OnShowPage(pageViewAndModelPair);
        }
    }
}
