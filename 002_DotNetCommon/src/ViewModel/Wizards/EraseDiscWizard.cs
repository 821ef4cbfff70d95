/*
 * Runs a two-page erase wizard: a page that picks the device, erase type and speed, then a
 * progress page. When the progress page is reached through Next, OnShowPage saves the field
 * states, has the engine erase asynchronously with the chosen settings, sends the engine's log to
 * the progress page, and fills that page's disc type, size and details.
 */
using JalraLia.NET.Common.Localization;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages;
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using EngineLib;
using System.Collections.Generic;

namespace DotNetCommon.ViewModel.Wizards
{
    public class EraseDiscWizard : DTWizardBase
    {
        private EraseDiscVM _eraseDiscVM;
        private ProgressPageVM _progressPageVM;
        
        public EraseDiscWizard(DTWizardHostBase wizardModel)
            : base(wizardModel, ProjectType.EraseDisc)
        {
        }

        /// <summary>
        /// Page order matters: OnShowPage treats the second page as the one that starts the erase.
        /// </summary>
        protected override void CreatePages()
        {
            base.CreatePages();

            _eraseDiscVM = new EraseDiscVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateEraseDiscPage(), _eraseDiscVM));

            _progressPageVM = new ProgressPageVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateProgressPage(), _progressPageVM));
        }

        public override void OnShowPage(WizardPageViewAndModel newPageViewAndModelPair, WizardPageViewAndModel oldPageViewAndModelPair = null)
        {
            // Showing the progress page any other way, as when a wizard is shown again, starts no
            // erase.
            if(_progressPageVM == newPageViewAndModelPair.Model && BaseApp.NextPressed)
            {                
                SaveFieldStates();

                IMediaManager mediaManager = EngineHelper.DaemonEngine.GetMediaManager();
                IEraseParameters eraseParam;
                mediaManager.CreateEraseParameters(out eraseParam);
                eraseParam.SetDevice(_eraseDiscVM.CurrentPhysicalDevice.Value);
                eraseParam.SetEraseType(_eraseDiscVM.CurrentEraseType);
                eraseParam.SetEraseSpeed(_eraseDiscVM.CurrentSpeed.Value);
                // The value 1 makes Erase return at once; the progress model receives progress
                // through the log handler.
                eraseParam.SetAsynchronous(1);
                eraseParam.SetLogHandler(_progressPageVM);
                mediaManager.Erase(eraseParam);

                _progressPageVM.DiscTypeStr = _eraseDiscVM.MediaTypeStr;
                _progressPageVM.DiscSizeStr = _eraseDiscVM.MediaSizeStr;

                SetProgressDetailsDictionary();
            }

            base.OnShowPage(newPageViewAndModelPair);
        }

        private void SetProgressDetailsDictionary()
        {
            Dictionary<string, string> progressDetailsDict = new Dictionary<string, string>();
            // Keys are the localized labels 5184 and 5326; if the two texts were equal, Add would
            // throw ArgumentException.
            progressDetailsDict.Add(DTLocalization.GetString(5184), _eraseDiscVM.CurrentPhysicalDevice.DisplayName);
            progressDetailsDict.Add(DTLocalization.GetString(5326), _eraseDiscVM.CurrentSpeed.DisplayName);
            _progressPageVM.OperationDescriptionDictionary = progressDetailsDict;
        }
    }
}
