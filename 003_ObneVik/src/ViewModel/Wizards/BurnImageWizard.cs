/*
 * Builds two pages, the image and burner choice followed by the progress page, and starts the burn
 * from OnShowPage. The burn parameters come from the engine's media manager and are filled from
 * the page model. The burn runs asynchronously with the progress page as its log handler, so it
 * reports into that page after OnShowPage returns.
 */
using System;
using System.Collections.Generic;
using DotNetCommon;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages;
using JalraLia.NET.Common.Localization;

namespace ObneVik.ViewModel.Wizards
{
    /// <summary>
    /// Wizard that burns an image to a disc. Burning starts when the progress page is entered by
    /// pressing Next.
    /// </summary>
    class BurnImageWizard : DTWizardBase
    {
        private BurnImageVM _burnImageVM;
        private ProgressPageVM _progressPageVM;

        public override int PreProgressPageNextBtnTextTranslationId
        {
            get { return 8479; }
        }

        public BurnImageWizard(DTWizardHostBase wizardModel) : base(wizardModel, ProjectType.BurnImage)
        {
        }

        protected override void CreatePages()
        {
            base.CreatePages();

            _burnImageVM = new BurnImageVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateBurnImagePage(), _burnImageVM));

            _progressPageVM = new ProgressPageVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateProgressPage(), _progressPageVM));
        }

        public override void OnShowPage(WizardPageViewAndModel pageViewAndModelPair)
        {
            // Entering the progress page without pressing Next starts nothing.
            if (_progressPageVM == pageViewAndModelPair.Model && BaseApp.NextPressed)
            {
                SaveFieldStates();
                // The chosen device is stored under GuiNamespace/CurrentDevice before burning.
                Settings.SetValue("GuiNamespace", "CurrentDevice", BaseApp.CurrentDevice);
                EngineLib.IMediaManager mediaManager = BaseApp.daemonEngine.GetMediaManager();
                EngineLib.IBurnParameters burnParameters;

                mediaManager.CreateBurnParameters(out burnParameters);

                // A burner must be selected by this point, because its Value is read without a
                // check.
                burnParameters.SetDevice(_burnImageVM.CurrentPhysicalDevice.Value);
                // With no speed chosen, the call is skipped and the speed stays as
                // CreateBurnParameters made it.
                if (_burnImageVM.CurrentSpeed != null)
                    burnParameters.SetWriteSpeed(_burnImageVM.CurrentSpeed.Value);
                // Convert.ToInt32 turns each flag into 1 for true and 0 for false.
                burnParameters.SetFinalize(Convert.ToInt32(_burnImageVM.Finalize));
                burnParameters.SetVerify(Convert.ToInt32(_burnImageVM.Verify));
                burnParameters.SetAsynchronous(1);
                burnParameters.SetLogHandler(_progressPageVM);

                mediaManager.BurnImage(burnParameters, _burnImageVM.ImagePath);

                // The disc and description fields are set after the burn starts and before the
                // base method shows the page.
                _progressPageVM.DiscTypeStr = _burnImageVM.MediaTypeStr;
                _progressPageVM.DiscSizeStr = _burnImageVM.MediaSizeStr;
                _progressPageVM.OperationDescriptionDictionary = new Dictionary<string, string>
                {
                    { DTLocalization.GetString(5184), _burnImageVM.CurrentPhysicalDevice.DisplayName },
                    { DTLocalization.GetString(4635), _burnImageVM.ImagePath }
                };
            }

            base.OnShowPage(pageViewAndModelPair);
        }
    }
}
