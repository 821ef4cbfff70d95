/*
 * Runs the disc-imaging wizard as three pages: a disc and image page, an advanced-options page,
 * then a progress page. The first two pages share one MakeDiscImageVM. A PropertyChanged handler
 * keeps that shared model told whether the advanced page is the current one, so one model can
 * serve as two pages. When the progress page is reached through Next, OnShowPage saves the fields,
 * starts image creation in the engine, hands it the progress model, and fills in the progress
 * page's texts before the base class shows the page.
 */
using System.Collections.Generic;
using JalraLia.NET.Common.Localization;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages;
using EngineLib;

namespace DotNetCommon.ViewModel.Wizards
{
    /// <summary>
    /// Wizard that makes an image of a disc: the disc and image page, its advanced options (the
    /// same model), then the progress page.
    /// </summary>
    public class MakeDiscImageWizard : DTWizardBase
    {
        /// <summary>
        /// Kept as the page itself, because the advanced page shares its model with the first page;
        /// comparing models alone could not tell the two apart.
        /// </summary>
        private WizardPageViewAndModel _advancedParamsPage;
        private ProgressPageVM _progressPageVM;

        public MakeDiscImageWizard(DTWizardHostBase wizardModel)
            : base(wizardModel, ProjectType.GrabImage)
        {
            // However the page is changed, the advanced options are shown while their page is.
            PropertyChanged += (sender, args) =>
            {
                // Only CurrentPage notifications matter here; any other property change leaves the
                // flag as it is.
                if (args.PropertyName == "CurrentPage")
                    MakeDiscImageVm.IsAdvancedOptionsShownRightNow = CurrentPage == _advancedParamsPage;
            };
        }

        public MakeDiscImageVM MakeDiscImageVm { get; private set; }

        protected override void CreatePages()
        {
            base.CreatePages();

            // This one instance backs both the disc page and the advanced page, so options chosen
            // on either page land in the same place.
            MakeDiscImageVm = new MakeDiscImageVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateGrabDiscPage(), MakeDiscImageVm));

            _advancedParamsPage = new WizardPageViewAndModel(WizardViewFactory.CreateGrabDiscAdvancedParamsPage(), MakeDiscImageVm);
            pages.Add(_advancedParamsPage);

            _progressPageVM = new ProgressPageVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateProgressPage(), _progressPageVM));
        }

        /// <summary>
        /// The image is made only when the progress page is reached through Next.
        /// </summary>
        public override void OnShowPage(WizardPageViewAndModel newPageViewAndModelPair, WizardPageViewAndModel oldPageViewAndModelPair = null)
        {
            // If the progress page is reached another way, NextPressed is false and it is shown
            // without starting a new image.
            if (_progressPageVM == newPageViewAndModelPair.Model && BaseApp.NextPressed)
            {
                SaveFieldStates();

                IMediaManager mediaManager = EngineHelper.DaemonEngine.GetMediaManager();
                // When the device reported no speeds, CurrentSpeed is null and the default TSpeed
                // is passed. The progress model goes to the engine with the call.
                mediaManager.CreateImage(MakeDiscImageVm.CurrentPhysicalDevice.Value,
                    MakeDiscImageVm.CurrentSpeed != null ? MakeDiscImageVm.CurrentSpeed.Value : default(TSpeed),
                    MakeDiscImageVm.ImagePath, 1, _progressPageVM);

                _progressPageVM.DiscTypeStr = MakeDiscImageVm.MediaTypeStr;
                _progressPageVM.DiscSizeStr = MakeDiscImageVm.MediaSizeStr;
                _progressPageVM.OperationDescriptionDictionary = new Dictionary<string, string>
                {
                    { DTLocalization.GetString(5184), MakeDiscImageVm.CurrentPhysicalDevice.DisplayName },
                    { DTLocalization.GetString(4635), MakeDiscImageVm.ImagePath }
                };
            }

            // This runs in every case, so the page is shown whether or not an image was started.
            base.OnShowPage(newPageViewAndModelPair, oldPageViewAndModelPair);
        }
    }
}
