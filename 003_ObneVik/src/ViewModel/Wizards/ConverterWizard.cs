using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using DotNetCommon;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages;
using EngineLib;
using JalraLia.NET.Common.Localization;

namespace ObneVik.ViewModel.Wizards
{
    /// <summary>
    /// Wizard that converts images to another format. The images are converted one after the
    /// other, on a worker thread, when the progress page is entered by pressing Next.
    /// </summary>
    class ConverterWizard : DTWizardBase
    {
        private ConverterParamsVM _converterParamsVM;
        private ProgressPageVM _progressPageVM;

        public ConverterWizard(DTWizardHostBase wizardModel) : base(wizardModel, ProjectType.ConvertImage)
        {
        }

        protected override void CreatePages()
        {
            base.CreatePages();

            _converterParamsVM = new ConverterParamsVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateConverterPage(), _converterParamsVM));

            _progressPageVM = new ProgressPageVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateProgressPage(), _progressPageVM));
        }

        public override void OnShowPage(WizardPageViewAndModel pageViewAndModelPair)
        {
            // The page starts afresh (log, progress, cancel) before the worker reports to it.
            base.OnShowPage(pageViewAndModelPair);

            if (_progressPageVM == pageViewAndModelPair.Model && BaseApp.NextPressed)
            {
                SaveFieldStates();
                var sources = _converterParamsVM.SourceItemsCollection.ToList();
                var targetFolder = _converterParamsVM.TargetFolder;
                var extension = _converterParamsVM.CurrentImageTypeStr;
                _progressPageVM.OperationDescriptionDictionary = new Dictionary<string, string>
                {
                    { DTLocalization.GetString(4635), targetFolder }
                };
                new Thread(() => Convert(sources, targetFolder, extension)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Each image goes to the target folder under its own name with the new extension; an
        /// image the engine fails on is logged and the next one is converted. The result is the
        /// last failure, 0 when every image was converted.
        /// </summary>
        private void Convert(List<string> sources, string targetFolder, string extension)
        {
            var mediaManager = BaseApp.daemonEngine.GetMediaManager();
            var result = 0;
            for (var i = 0; i < sources.Count && !_progressPageVM.IsCanceling; i++)
            {
                var target = EngineHelper.GetUniqueFileName(Path.Combine(targetFolder, Path.GetFileNameWithoutExtension(sources[i]) + "." + extension));
                try
                {
                    Directory.CreateDirectory(targetFolder);
                    mediaManager.ConvertImage(sources[i], target, 0, null);
                    _progressPageVM.OnLogMessage(TMediaProcessLogMessageType.lmtInformation, target);
                }
                catch (Exception e)
                {
                    result = e.HResult;
                    _progressPageVM.OnLogMessage(TMediaProcessLogMessageType.lmtError, sources[i] + ": " + e.Message);
                }
                _progressPageVM.OnProgress((i + 1) * 100 / sources.Count);
            }
            _progressPageVM.OnFinished(result);
        }
    }
}
