using System.Collections.Generic;
using System.Linq;
using Com;
using DotNetCommon;
using DotNetCommon.Enums;
using DotNetCommon.App;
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
    /// Wizard that makes an encrypted container: its format options, then its path, size and
    /// password, then the progress page. The bus service makes the container.
    /// </summary>
    class CreateTrueCryptImageWizard : DTWizardBase
    {
        private CreateTrueCryptParamsVM _paramsVM;
        private CreateTrueCryptVM _createVM;
        private ProgressPageVM _progressPageVM;

        public CreateTrueCryptImageWizard(DTWizardHostBase wizardModel)
            : base(wizardModel, ProjectType.CreateTrueCryptImage)
        {
            EventAggregator.OnWizardOperationFinished += OnOperationFinished;
        }

        protected override void CreatePages()
        {
            base.CreatePages();

            _paramsVM = new CreateTrueCryptParamsVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateTCParamsPage(), _paramsVM));

            // The format options of the first page are read through the link.
            _createVM = new CreateTrueCryptVM(this);
            _createVM.LinkedViewModelVM = _paramsVM;
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateTCPage(), _createVM));

            _progressPageVM = new ProgressPageVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateProgressPage(), _progressPageVM));
        }

        /// <summary>
        /// The container is made only when the progress page is reached through Next.
        /// </summary>
        public override void OnShowPage(WizardPageViewAndModel newPageViewAndModelPair, WizardPageViewAndModel oldPageViewAndModelPair = null)
        {
            if (_progressPageVM == newPageViewAndModelPair.Model && BaseApp.NextPressed)
            {
                SaveFieldStates();

                SetProgressDetailsDictionary(_progressPageVM, _createVM);
                BaseDSServiceApp.dsBusService.CreateHDDTask(GetTCImageParams(_createVM, ECryptFormat.ecfTrueCrypt),
                    new TSetBackupTaskParameters(), 0, _progressPageVM);
            }

            base.OnShowPage(newPageViewAndModelPair, oldPageViewAndModelPair);
        }

        /// <summary>
        /// A container made with success is added to the catalog, and mounted when asked.
        /// </summary>
        private void OnOperationFinished(ProjectType type, bool isCanceling, int result)
        {
            if (type != WizardType || result != 0)
                return;

            EngineHelper.AddItemToIC(_createVM.ImagePath);
            if (_createVM.IsMountAfterCreation)
                EngineHelper.DaemonEngine.GetDeviceManager().MountImage(_createVM.ImagePath, 1);
        }

        /// <summary>
        /// The container the page describes. The format options come from the page linked to it
        /// (the options page), else from the page itself.
        /// </summary>
        public static TCreateHDDImage GetTCImageParams(CreateTrueCryptParamsVM vm, ECryptFormat format)
        {
            var options = vm.LinkedViewModelVM as CreateTrueCryptParamsVM ?? vm;
            long unit = vm.SizeMeasurement == SizeMeasurement.GB ? 1024L * 1024 * 1024 : 1024L * 1024;

            return new TCreateHDDImage
            {
                bsFileName = vm.ImagePath,
                nImageSize = vm.Size * unit,
                bDynamicSizeImage = 0,
                bIsFixed = 1,
                bCrypted = 1,
                nHashAlgId = options.HashAlgorithm.Value,
                nCryptAlgId = options.CryptAlgorithm.Value,
                bsPassword = vm.Password,
                formatFS = options.IsFormatting ? (EHDDFSType)options.FileSystem : EHDDFSType.enNone,
                bQuickFormat = 1,
                DriveBootRecord = (int)HDDTD.None,
                bsLabel = options.DriveLabel,
                bsKeyfiles = string.Join("|", vm.KeyFilesItemsCollection),
                bsSID = System.Security.Principal.WindowsIdentity.GetCurrent().User?.Value
            };
        }

        public static void SetProgressDetailsDictionary(ProgressPageVM progressPage, CreateTrueCryptParamsVM vm)
        {
            progressPage.OperationDescriptionDictionary = new Dictionary<string, string>
            {
                { DTLocalization.GetString(8207), vm.ImagePath }
            };
        }
    }
}
