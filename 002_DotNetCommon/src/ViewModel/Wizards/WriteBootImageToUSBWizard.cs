using DotNetCommon.ViewModel.Wizards.Base;

namespace DotNetCommon.ViewModel.Wizards
{
    /// <summary>
    /// Wizard that writes a bootable image to a USB drive. Its pages are those the
    /// program adds for it.
    /// </summary>
    public class WriteBootImageToUSBWizard : DTWizardBase
    {
        public WriteBootImageToUSBWizard(DTWizardHostBase wizardModel)
            : base(wizardModel, ProjectType.WriteImageUSB)
        {
        }

        /// <summary>
        /// The image written to the drive.
        /// </summary>
        public string ImagePath { get; private set; }

        public void SetImagePath(string imagePath)
        {
            ImagePath = imagePath;
            OnPropertyChanged("ImagePath");
        }
    }
}
