using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages;

namespace DotNetCommon.ViewModel.Wizards
{
    /// <summary>
    /// Wizard that makes an image of a disc: the disc and image page, then the progress page.
    /// </summary>
    public class MakeDiscImageWizard : DTWizardBase
    {
        private ProgressPageVM _progressPageVM;

        public MakeDiscImageWizard(DTWizardHostBase wizardModel)
            : base(wizardModel, ProjectType.GrabImage)
        {
        }

        public MakeDiscImageVM MakeDiscImageVm { get; private set; }

        protected override void CreatePages()
        {
            base.CreatePages();

            MakeDiscImageVm = new MakeDiscImageVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateGrabDiscPage(), MakeDiscImageVm));

            _progressPageVM = new ProgressPageVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateProgressPage(), _progressPageVM));
        }
    }
}
