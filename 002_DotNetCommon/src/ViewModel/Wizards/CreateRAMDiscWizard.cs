using System;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages;
using EngineLib;

namespace DotNetCommon.ViewModel.Wizards
{
    /// <summary>
    /// Wizard that creates a RAM disk, from an image or empty: the disk page, then the progress
    /// page.
    /// </summary>
    public class CreateRAMDiscWizard : DTWizardBase
    {
        private RAMDiscVM _ramDiscVM;
        private ProgressPageVM _progressPageVM;

        public CreateRAMDiscWizard(DTWizardHostBase wizardModel)
            : base(wizardModel, ProjectType.CreateRAMDisc)
        {
        }

        /// <summary>
        /// The image the RAM disk is made from; empty for an empty disk.
        /// </summary>
        public string ImagePath
        {
            get { return _ramDiscVM.ImagePath; }
        }

        protected override void CreatePages()
        {
            base.CreatePages();

            _ramDiscVM = new RAMDiscVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateRAMDiscPage(), _ramDiscVM));

            _progressPageVM = new ProgressPageVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateProgressPage(), _progressPageVM));
        }

        /// <summary>
        /// Loads the image into a RAM disk without asking. Returns 1 when the wizard is to be
        /// shown so that the user sets the disk up (no image, or the engine refused it), 0 when
        /// the disk has been made.
        /// </summary>
        public int TryCreateRamSilent(string imagePath)
        {
            _ramDiscVM.ImagePath = imagePath;
            CurrentPage = FirstPage;
            if (string.IsNullOrEmpty(imagePath))
                return 1;
            try
            {
                EngineHelper.DaemonEngine.GetDeviceManager().CreateRAMDisk(imagePath, 0);
                return 0;
            }
            catch (Exception)
            {
                return 1;
            }
        }

        /// <summary>
        /// The disk is made when the progress page is reached through Next; the engine's answer
        /// ends the progress page.
        /// </summary>
        public override void OnShowPage(WizardPageViewAndModel newPageViewAndModelPair, WizardPageViewAndModel oldPageViewAndModelPair = null)
        {
            if (_progressPageVM == newPageViewAndModelPair.Model && BaseApp.NextPressed)
            {
                SaveFieldStates();
                try
                {
                    EngineHelper.DaemonEngine.GetDeviceManager().CreateRAMDisk(_ramDiscVM.ImagePath ?? "", _ramDiscVM.GetSizeInMB());
                    _progressPageVM.OnFinished(0);
                }
                catch (Exception e)
                {
                    _progressPageVM.OnLogMessage(TMediaProcessLogMessageType.lmtError, e.Message);
                    _progressPageVM.OnFinished(e.HResult);
                }
            }

            base.OnShowPage(newPageViewAndModelPair, oldPageViewAndModelPair);
        }
    }
}
