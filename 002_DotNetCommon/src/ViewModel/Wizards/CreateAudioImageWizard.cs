using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages;

namespace DotNetCommon.ViewModel.Wizards
{
    /// <summary>
    /// Wizard that creates an audio image, or edits one (after a first page that chooses the
    /// image to edit): the project page, the page of the image file (also the project page's
    /// linked model), then the progress page, reached by Next, which saves the tracks as the image.
    /// </summary>
    public class CreateAudioImageWizard : DTWizardBase
    {
        public AudioProjectVM AudioProjectVM;
        private EditImageAdvancedOptionsVM _editImageAdvancedOptionsVM;
        private ProgressPageVM _progressPageVM;

        public CreateAudioImageWizard(DTWizardHostBase wizardModel, bool isEditMode)
            : base(wizardModel, isEditMode ? ProjectType.EditAudioImage : ProjectType.CreateAudioImage)
        {
        }

        protected override void CreatePages()
        {
            base.CreatePages();

            if (WizardType == ProjectType.EditAudioImage)
                pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateEditImageAdvancedOptionsPage(),
                    new EditImageAdvancedOptionsVM(this, "mds") { IsImageToEdit = true, ImagePath = "" }));

            AudioProjectVM = new AudioProjectVM(this, false);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateAudioProjectPage(), AudioProjectVM));

            _editImageAdvancedOptionsVM = new EditImageAdvancedOptionsVM(this, "mds");
            AudioProjectVM.LinkedViewModelVM = _editImageAdvancedOptionsVM;
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateEditImageAdvancedOptionsPage(), _editImageAdvancedOptionsVM));

            _progressPageVM = new ProgressPageVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateProgressPage(), _progressPageVM));
        }

        public override void ClearProject()
        {
            AudioProjectVM.Clear();
            base.ClearProject();
        }

        public override void OnShowPage(WizardPageViewAndModel pageViewAndModelPair)
        {
            if (_progressPageVM == pageViewAndModelPair.Model && BaseApp.NextPressed)
            {
                var mediaManager = BaseApp.daemonEngine.GetMediaManager();
                mediaManager.CreateAudioImage(AudioProjectVM.m_AudioList, _editImageAdvancedOptionsVM.ImagePath, 1, _progressPageVM);
            }
            base.OnShowPage(pageViewAndModelPair);
        }
    }
}
