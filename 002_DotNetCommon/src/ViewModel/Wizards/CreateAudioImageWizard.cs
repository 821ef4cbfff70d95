using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages;

namespace DotNetCommon.ViewModel.Wizards
{
    /// <summary>
    /// Wizard that creates an audio image, or edits one: the project page, then the progress page.
    /// </summary>
    public class CreateAudioImageWizard : DTWizardBase
    {
        public AudioProjectVM _audioProjectVM;
        private ProgressPageVM _progressPageVM;

        public CreateAudioImageWizard(DTWizardHostBase wizardModel, bool isEditMode)
            : base(wizardModel, isEditMode ? ProjectType.EditAudioImage : ProjectType.CreateAudioImage)
        {
        }

        protected override void CreatePages()
        {
            base.CreatePages();

            _audioProjectVM = new AudioProjectVM(this, false);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateAudioProjectPage(), _audioProjectVM));

            _progressPageVM = new ProgressPageVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateProgressPage(), _progressPageVM));
        }
    }
}
