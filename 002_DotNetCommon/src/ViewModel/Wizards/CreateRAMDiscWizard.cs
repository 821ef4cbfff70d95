using DotNetCommon.ViewModel.Wizards.Base;

namespace DotNetCommon.ViewModel.Wizards
{
    /// <summary>
    /// Wizard that creates a RAM disk, from an image or empty. Its pages are
    /// those the program adds for it; without them the wizard is not shown.
    /// </summary>
    public class CreateRAMDiscWizard : DTWizardBase
    {
        public CreateRAMDiscWizard(DTWizardHostBase wizardModel)
            : base(wizardModel, ProjectType.CreateRAMDisc)
        {
        }

        /// <summary>
        /// The image the RAM disk is made from; empty for an empty disk.
        /// </summary>
        public string ImagePath { get; private set; }

        /// <summary>
        /// Takes the image for the RAM disk. Returns 1 when the wizard is to be shown so that the
        /// user sets the disk up, 0 when there is nothing to do.
        /// </summary>
        public int TryCreateRamSilent(string imagePath)
        {
            ImagePath = imagePath;
            CurrentPage = FirstPage;
            return CurrentPage != null ? 1 : 0;
        }
    }
}
