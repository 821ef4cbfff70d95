using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages;

namespace DotNetCommon.ViewModel.Wizards
{
    /// <summary>
    /// Wizard that creates a data image, or edits one: the project page, then the progress page.
    /// </summary>
    public class CreateDataImageWizard : DTWizardBase
    {
        private ProgressPageVM _progressPageVM;

        public CreateDataImageWizard(DTWizardHostBase wizardModel, bool isEditMode)
            : base(wizardModel, isEditMode ? ProjectType.EditDataImage : ProjectType.CreateDataImage)
        {
        }

        public WriteDataProjectVM WriteDataProjectVM { get; private set; }

        protected override void CreatePages()
        {
            base.CreatePages();

            WriteDataProjectVM = new WriteDataProjectVM(this, false);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateDataProjectPage(), WriteDataProjectVM));

            _progressPageVM = new ProgressPageVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateProgressPage(), _progressPageVM));
        }
    }
}
