/*
 * Runs a two-page wizard: the VHD options page, then the progress page. Pressing Next onto the
 * progress page saves the field states, puts the image path into the progress page's description,
 * and hands the options page's values to the bus service as a new image task. The constructor
 * subscribes to the shared operation-finished event. When an operation of this wizard's type ends
 * with result 0, the handler adds the image to the catalog and mounts it if the page asked for
 * that. Both handlers read the page fields that CreatePages sets.
 */
using System.Collections.Generic;
using DotNetCommon;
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
    /// Wizard that makes a VHD image: its page, then the progress page. The bus service makes the
    /// image.
    /// </summary>
    class CreateVHDWizard : DTWizardBase
    {
        private CreateVHDVM _createVHDVM;
        private ProgressPageVM _progressPageVM;

        public CreateVHDWizard(DTWizardHostBase wizardModel)
            : base(wizardModel, ProjectType.CreateVHD)
        {
            // The TrueCrypt wizard subscribes to the same event, so the handler filters on
            // WizardType.
            EventAggregator.OnWizardOperationFinished += OnOperationFinished;
        }

        protected override void CreatePages()
        {
            // The base pages come first. The order of the Add calls is the page order, so the VHD
            // page precedes the progress page.
            base.CreatePages();

            _createVHDVM = new CreateVHDVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateVHDPage(), _createVHDVM));

            _progressPageVM = new ProgressPageVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateProgressPage(), _progressPageVM));
        }

        /// <summary>
        /// The image is made only when the progress page is reached through Next.
        /// </summary>
        public override void OnShowPage(WizardPageViewAndModel newPageViewAndModelPair, WizardPageViewAndModel oldPageViewAndModelPair = null)
        {
            // Reaching the progress page any other way than Next starts no task.
            if (_progressPageVM == newPageViewAndModelPair.Model && BaseApp.NextPressed)
            {
                SaveFieldStates();

                SetProgressDetailsDictionary(_progressPageVM, _createVHDVM);
                BaseDSServiceApp.dsBusService.CreateHDDTask(GetVHDImageParams(_createVHDVM),
                    new TSetBackupTaskParameters(), 0, _progressPageVM);
            }

            // The base call runs after the task has been requested, in both cases.
            base.OnShowPage(newPageViewAndModelPair, oldPageViewAndModelPair);
        }

        /// <summary>
        /// An image made with success is added to the catalog, and mounted when asked.
        /// </summary>
        private void OnOperationFinished(ProjectType type, bool isCanceling, int result)
        {
            // Any non-zero result does nothing, and isCanceling is not consulted.
            if (type != WizardType || result != 0)
                return;

            EngineHelper.AddItemToIC(_createVHDVM.ImagePath);
            if (_createVHDVM.IsMountAfterCreation)
                EngineHelper.DaemonEngine.GetDeviceManager().MountImage(_createVHDVM.ImagePath, 0);
        }

        /// <summary>
        /// The image the page describes.
        /// </summary>
        public static TCreateHDDImage GetVHDImageParams(CreateVHDVM vm)
        {
            // Any measurement other than GB counts as MB. Because the unit is a long, the product
            // is a long. Example: Size 1000 in MB gives 1000 × 1048576 = 1048576000 bytes.
            long unit = vm.SizeMeasurement == DotNetCommon.Enums.SizeMeasurement.GB ? 1024L * 1024 * 1024 : 1024L * 1024;

            // bCrypted is 0 here, while the TrueCrypt wizard sets it to 1. formatFS is enNone when
            // the page does not format. bsSID is the current Windows user's SID, or null when
            // there is none.
            return new TCreateHDDImage
            {
                bsFileName = vm.ImagePath,
                nImageSize = vm.Size * unit,
                bDynamicSizeImage = vm.IsDynamic ? 1 : 0,
                bIsFixed = vm.MountAsFixedHDD ? 1 : 0,
                bCrypted = 0,
                formatFS = vm.IsFormatting ? (EHDDFSType)vm.FileSystem : EHDDFSType.enNone,
                bQuickFormat = 1,
                DriveBootRecord = (int)vm.VHD_MBR,
                bsLabel = vm.DriveLabel,
                bsSID = System.Security.Principal.WindowsIdentity.GetCurrent().User?.Value
            };
        }

        /// <summary>
        /// The description has one row: a localized caption and the image path.
        /// </summary>
        public static void SetProgressDetailsDictionary(ProgressPageVM progressPage, CreateVHDVM vm)
        {
            progressPage.OperationDescriptionDictionary = new Dictionary<string, string>
            {
                { DTLocalization.GetString(8207), vm.ImagePath }
            };
        }
    }
}
