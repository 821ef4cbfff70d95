/*
 * Builds a two-page wizard made of the writable drive page and a progress page. When the progress
 * page is entered with Next, the field states are saved and the page first gets a description of
 * the image path and disc type. The device manager then adds the drive synchronously inside
 * OnShowPage. The result goes to OnFinished as zero on success; on an exception the message is
 * logged and its HResult is passed.
 */
using System;
using System.Collections.Generic;
using DotNetCommon;
using DotNetCommon.ViewModel.Wizards;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages;
using EngineLib;
using JalraLia.NET.Common.Localization;
using ObneVik.ViewModel.Wizards.Pages;

namespace ObneVik.ViewModel.Wizards
{
    /// <summary>
    /// Wizard that adds a writable virtual drive whose disc is kept in an image file. The drive
    /// is added when the progress page is entered by pressing Next.
    /// </summary>
    class WritebleROMWizard : DTWizardBase
    {
        private WritableROMVM _writableROMVM;
        private ProgressPageVM _progressPageVM;

        public WritebleROMWizard(DTWizardHostBase wizardModel) : base(wizardModel, ProjectType.WritableROM)
        {
        }

        protected override void CreatePages()
        {
            base.CreatePages();

            _writableROMVM = new WritableROMVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateWritableROMPage(), _writableROMVM));

            _progressPageVM = new ProgressPageVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateProgressPage(), _progressPageVM));
        }

        public override void OnShowPage(WizardPageViewAndModel pageViewAndModelPair)
        {
            // Only a forward move adds the drive; reaching the page another way adds nothing.
            if (_progressPageVM == pageViewAndModelPair.Model && BaseApp.NextPressed)
            {
                SaveFieldStates();
                // Filled before the add, so the page describes the operation whatever the outcome.
                // The keys are localized labels and the values are the chosen settings.
                _progressPageVM.OperationDescriptionDictionary = new Dictionary<string, string>
                {
                    { DTLocalization.GetString(4635), _writableROMVM.ImagePath },
                    { DTLocalization.GetString(8004), _writableROMVM.CurrentDiscType.DisplayName }
                };
                try
                {
                    // The disc type is passed as its numeric enum value.
                    BaseApp.daemonEngine.GetDeviceManager().AddWritableDevice(_writableROMVM.ImagePath, (int)_writableROMVM.CurrentDiscType.Value);
                    _progressPageVM.OnFinished(0);
                }
                catch (Exception e)
                {
                    _progressPageVM.OnLogMessage(TMediaProcessLogMessageType.lmtError, e.Message);
                    // The exception's HResult becomes the finish code, so success and failure both
                    // end the page through OnFinished.
                    _progressPageVM.OnFinished(e.HResult);
                }
            }

            // Runs only after the add has finished and reported, the reverse of ScanThisPCWizard's
            // order.
            base.OnShowPage(pageViewAndModelPair);
        }
    }
}
