/*
 * Builds the pages of the data image wizard and starts the image when the progress page is
 * reached. The base constructor runs CreatePages, so the fields below are set there, before this
 * constructor's body. The engine's media manager receives the project tree, its file system, the
 * path of the image page that has a field, and the progress page for its reports.
 */
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages;

namespace DotNetCommon.ViewModel.Wizards
{
    /// <summary>
    /// Wizard that creates a data image, or edits one (after a first page that chooses the image
    /// to edit): the project page, the page of the image file, then the progress page, reached by
    /// Next, which saves the project as the image.
    /// </summary>
    public class CreateDataImageWizard : DTWizardBase
    {
        private EditImageAdvancedOptionsVM _editImageAdvancedOptionsVM;
        private ProgressPageVM _progressPageVM;

        public CreateDataImageWizard(DTWizardHostBase wizardModel, bool isEditMode)
            : base(wizardModel, isEditMode ? ProjectType.EditDataImage : ProjectType.CreateDataImage)
        {
        }

        public WriteDataProjectVM WriteDataProjectVM { get; private set; }

        protected override void CreatePages()
        {
            base.CreatePages();

            // In edit mode only, this first page's model is kept in no field, so its ImagePath is
            // never the one saved to.
            if (WizardType == ProjectType.EditDataImage)
                pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateEditImageAdvancedOptionsPage(),
                    new EditImageAdvancedOptionsVM(this, "iso") { IsImageToEdit = true, ImagePath = "" }));

            WriteDataProjectVM = new WriteDataProjectVM(this, false);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateDataProjectPage(), WriteDataProjectVM));

            // This page's ImagePath is the one the image is written to.
            _editImageAdvancedOptionsVM = new EditImageAdvancedOptionsVM(this, "iso");
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateEditImageAdvancedOptionsPage(), _editImageAdvancedOptionsVM));

            _progressPageVM = new ProgressPageVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateProgressPage(), _progressPageVM));
        }

        /// <summary>
        /// The project tree is emptied before every page goes back to its initial values.
        /// </summary>
        public override void ClearProject()
        {
            WriteDataProjectVM.Clear();
            base.ClearProject();
        }

        public override void OnShowPage(WizardPageViewAndModel pageViewAndModelPair)
        {
            // MoveToNextPage sets NextPressed before the page changes, so only a forward move onto
            // the progress page starts the image.
            if (_progressPageVM == pageViewAndModelPair.Model && BaseApp.NextPressed)
            {
                var mediaManager = BaseApp.daemonEngine.GetMediaManager();
                mediaManager.CreateImageFromTree(WriteDataProjectVM.ProjectTree, WriteDataProjectVM.CurrentFileSystem.Value,
                                                 _editImageAdvancedOptionsVM.ImagePath, 1, _progressPageVM);
            }
            base.OnShowPage(pageViewAndModelPair);
        }
    }
}
