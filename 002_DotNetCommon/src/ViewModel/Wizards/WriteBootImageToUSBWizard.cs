/*
 * Runs a two-page wizard: the image and USB drive page, then the progress page. Reaching the
 * progress page through Next saves the field states and starts the write on the engine's media
 * manager. The progress page is passed as the handler of the write's log, progress and end
 * reports, and the wizard fills in the drive and image shown there. The image path is kept on the
 * first page; the wizard only forwards it.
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
    /// Wizard that writes a bootable image to a USB drive: the image and drive page, then the
    /// progress page.
    /// </summary>
    public class WriteBootImageToUSBWizard : DTWizardBase
    {
        private WriteBootImageToUSBVM _writeBootImageToUSBVM;
        private ProgressPageVM _progressPageVM;

        public WriteBootImageToUSBWizard(DTWizardHostBase wizardModel)
            : base(wizardModel, ProjectType.WriteImageUSB)
        {
        }

        /// <summary>
        /// The image written to the drive.
        /// </summary>
        public string ImagePath
        {
            get { return _writeBootImageToUSBVM.ImagePath; }
        }

        /// <summary>
        /// Fills the image page's path from outside and raises the wizard's own ImagePath, which
        /// reads that page; the page must already exist, so CreatePages has to have run first.
        /// </summary>
        public void SetImagePath(string imagePath)
        {
            _writeBootImageToUSBVM.ImagePath = imagePath;
            OnPropertyChanged("ImagePath");
        }

        protected override void CreatePages()
        {
            base.CreatePages();

            _writeBootImageToUSBVM = new WriteBootImageToUSBVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateBootableUSBPage(), _writeBootImageToUSBVM));

            _progressPageVM = new ProgressPageVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateProgressPage(), _progressPageVM));
        }

        /// <summary>
        /// The image is written only when the progress page is reached through Next.
        /// </summary>
        public override void OnShowPage(WizardPageViewAndModel newPageViewAndModelPair, WizardPageViewAndModel oldPageViewAndModelPair = null)
        {
            // Going back to the progress page, or showing it again without Next, starts no new
            // write.
            if (_progressPageVM == newPageViewAndModelPair.Model && BaseApp.NextPressed)
            {
                SaveFieldStates();

                IMediaManager mediaManager = EngineHelper.DaemonEngine.GetMediaManager();
                mediaManager.WriteImageToUSB(_writeBootImageToUSBVM.ImagePath, _writeBootImageToUSBVM.CurrentUSBDevice.Name,
                    _writeBootImageToUSBVM.FileSystem.ToString(), _writeBootImageToUSBVM.DriveLabel, 1, _progressPageVM);

                // The description is set after the write is started; it names the chosen USB drive
                // and the image path.
                _progressPageVM.OperationDescriptionDictionary = new Dictionary<string, string>
                {
                    { DTLocalization.GetString(5184), _writeBootImageToUSBVM.CurrentUSBDevice.Name },
                    { DTLocalization.GetString(4635), _writeBootImageToUSBVM.ImagePath }
                };
            }

            base.OnShowPage(newPageViewAndModelPair, oldPageViewAndModelPair);
        }
    }
}
