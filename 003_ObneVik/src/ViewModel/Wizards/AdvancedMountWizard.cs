using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using DotNetCommon;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages;
using ElriNex;
using JalraLia.NET.Common.Localization;
using ObneVik.ViewModel.Wizards.Pages;

namespace ObneVik.ViewModel.Wizards
{
    /// <summary>
    /// Wizard that mounts an image with options: the disc image page or the VHD page (the image
    /// chosen decides which is shown), then the progress page. Both pages share the image and the
    /// drive letter through the AdvancedMountVM linked to them. The engine mounts the image.
    /// </summary>
    class AdvancedMountWizard : DTWizardBase
    {
        private AdvancedMountVM _advancedMountVM;
        private AdvancedMountEmuTypeVM _emuTypeVM;
        private AdvancedMountVhdVM _vhdVM;
        private ProgressPageVM _progressPageVM;

        public AdvancedMountWizard(DTWizardHostBase wizardModel)
            : base(wizardModel, ProjectType.AdvancedMount)
        {
        }

        public override int PreProgressPageNextBtnTextTranslationId
        {
            get { return (int)JalraLia.NET.Common.Utils.TranslationContainer.DTTranslationString.Mount; }
        }

        protected override void CreatePages()
        {
            base.CreatePages();

            _advancedMountVM = new AdvancedMountVM(this);
            _advancedMountVM.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == "ImagePath")
                    OnImagePathChanged();
            };

            _emuTypeVM = new AdvancedMountEmuTypeVM(this);
            _emuTypeVM.LinkedViewModelVM = _advancedMountVM;
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateAdvancedMountEmuTypePage(), _emuTypeVM));

            _vhdVM = new AdvancedMountVhdVM(this);
            _vhdVM.LinkedViewModelVM = _advancedMountVM;
            _vhdVM.IsShouldBeShown = false;
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateAdvancedMountVhdPage(), _vhdVM));
            // After both pages, which a change of the image path shows or hides.
            _advancedMountVM.SetInitialValues();

            _progressPageVM = new ProgressPageVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateProgressPage(), _progressPageVM));
        }

        /// <summary>
        /// The image model has no page of its own, so it starts afresh here, before the pages that
        /// read its drive list.
        /// </summary>
        public override void OnOpenWizard()
        {
            _advancedMountVM.SetInitialValues();
            base.OnOpenWizard();
        }

        public void SetImagePath(string imagePath)
        {
            _advancedMountVM.ImagePath = imagePath;
        }

        /// <summary>
        /// A hard disk image (VHD, VMDK, VDI, TrueCrypt) takes the VHD page, any other image the
        /// disc image page; the page shown follows, and its Next button is told of the new path.
        /// </summary>
        private void OnImagePathChanged()
        {
            _vhdVM.IsShouldBeShown = _advancedMountVM.IsVHD;
            _emuTypeVM.IsShouldBeShown = !_advancedMountVM.IsVHD;

            if (CurrentPage != null && !CurrentPage.Model.IsShouldBeShown)
            {
                CurrentPage = pages.First(page => page.Model.IsShouldBeShown);
                OnShowPage(CurrentPage);
            }
            CurrentPage?.Model.OnPropertyChanged("NextIsEnabled");
        }

        /// <summary>
        /// The image is mounted when the progress page is reached through Next; the engine mounts
        /// at once, so the result is reported at once.
        /// </summary>
        public override void OnShowPage(WizardPageViewAndModel newPageViewAndModelPair, WizardPageViewAndModel oldPageViewAndModelPair = null)
        {
            if (_progressPageVM == newPageViewAndModelPair.Model && BaseApp.NextPressed)
            {
                SaveFieldStates();

                _progressPageVM.OperationDescriptionDictionary = new Dictionary<string, string>
                {
                    { DTLocalization.GetString(8207), _advancedMountVM.ImagePath }
                };

                int result = 0;
                try
                {
                    Mount();
                }
                catch (COMException e)
                {
                    result = e.ErrorCode;
                }
                _progressPageVM.OnFinished(result);
            }

            base.OnShowPage(newPageViewAndModelPair, oldPageViewAndModelPair);
        }

        private void Mount()
        {
            var imagePath = _advancedMountVM.ImagePath;
            var parameters = new TDeviceParameters();
            var drive = _advancedMountVM.CurrentDrive;
            // "-" is the no-letter entry of the drive list.
            bool setLetter = drive != null && drive.Value != "-";

            var extension = Path.GetExtension(imagePath).ToLower();
            int crypted = extension == ".tc" || extension == ".hc" ? 1 : 0;

            if (_advancedMountVM.IsVHD)
            {
                if (_vhdVM.MountToFolder)
                {
                    parameters.bSetMountFolder = 1;
                    parameters.bsMountFolder = _vhdVM.MountFolderPath;
                }
                else if (_vhdVM.MountToLetter && setLetter)
                {
                    parameters.bSetLetter = 1;
                    parameters.cLetter = (sbyte)drive.Value[0];
                }

                EngineHelper.DaemonEngine.GetDeviceManager().MountImageWithParameters(imagePath, parameters,
                    (int)TDeviceEmulationType.etNotDefine, _vhdVM.MountAsHDD ? 1 : 0, _vhdVM.IsReadOnly ? 1 : 0, crypted);
                return;
            }

            if (setLetter)
            {
                parameters.bSetLetter = 1;
                parameters.cLetter = (sbyte)drive.Value[0];
            }
            if (!string.IsNullOrWhiteSpace(_emuTypeVM.MountFolderPath))
            {
                parameters.bSetMountFolder = 1;
                parameters.bsMountFolder = _emuTypeVM.MountFolderPath;
            }
            if (_emuTypeVM.CurrentRegion != null && _emuTypeVM.CurrentRegion.Value != 0)
            {
                parameters.bSetDvdRegion = 1;
                parameters.nDvdRegion = _emuTypeVM.CurrentRegion.Value;
            }
            parameters.bSetAutoplay = 1;
            parameters.bAutoplayNotification = _emuTypeVM.IsAutoInsert ? 1 : 0;

            EngineHelper.DaemonEngine.GetDeviceManager().MountImageWithParameters(imagePath, parameters,
                (int)_emuTypeVM.EmulationType, 0, 1, crypted);
        }
    }
}
