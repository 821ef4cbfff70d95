/*
 * Defines the audio disc burning wizard: after the base pages it adds an audio track page and a
 * progress page. When Next leads to the progress page, it builds burn parameters from the audio
 * page's choices and starts an asynchronous burn of the track list, with the progress page model
 * receiving the engine's log. A burn-finished event with result zero clears the project.
 */
using System;
using DotNetCommon;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages;
using ObneVik.View.WizardPages;

namespace ObneVik.ViewModel.Wizards
{
    class BurnAudioDiscWizard : DTWizardBase
    {
        private AudioProjectVM _audioProjectVM;
        private ProgressPageVM _progressPageVM;
        public override int PreProgressPageNextBtnTextTranslationId
        {
            get { return 8479; }
        }
        
        public BurnAudioDiscWizard(DTWizardHostBase wizardModel) : base(wizardModel, ProjectType.BurnAudio)
        {
            // A burn that finishes with result 0 empties the project; any other result leaves it
            // as it is.
            EventAggregator.OnBurnAudioFinished +=OnBurnAudioFinished;
        }

        void OnBurnAudioFinished(bool isCanceling, int result)
        {
            if (result == 0)
                ClearProject();
        }

        public override void ClearProject()
        {
            if (_audioProjectVM != null)
                _audioProjectVM.Clear();
            base.ClearProject();
        }

        protected override void CreatePages()
        {
            base.CreatePages();

            // Kept in a field because OnShowPage reads the chosen device, speed and options from
            // it.
            _audioProjectVM = new AudioProjectVM(this, true, false);
            pages.Add(new WizardPageViewAndModel(new AudioProjectPageView(), _audioProjectVM));

            _progressPageVM = new ProgressPageVM(this);
            pages.Add(new WizardPageViewAndModel(WizardViewFactory.CreateProgressPage(), _progressPageVM));
        }

        public override void OnShowPage(WizardPageViewAndModel pageViewAndModelPair)
        {
            // A burn starts only when Next leads to the progress page; reaching it any other way
            // only shows the page.
            if (_progressPageVM == pageViewAndModelPair.Model && BaseApp.NextPressed)
            {
                // The chosen device is saved to settings before the burn starts.
                Settings.SetValue("GuiNamespace", "CurrentDevice", BaseApp.CurrentDevice);
                EngineLib.IMediaManager mediaManager = BaseApp.daemonEngine.GetMediaManager();
                EngineLib.IBurnParameters burnParameters;

                mediaManager.CreateBurnParameters(out burnParameters);

                burnParameters.SetDevice(_audioProjectVM.CurrentPhysicalDevice.Value);
                burnParameters.SetWriteSpeed(_audioProjectVM.CurrentSpeed.Value);
                // Convert.ToInt32 turns each bool option into 1 or 0 for the engine.
                burnParameters.SetFinalize(Convert.ToInt32(_audioProjectVM.Finalize));
                burnParameters.SetDeleteSource(Convert.ToInt32(_audioProjectVM.DeleteFiles));
                burnParameters.SetEraseBeforeBurning(Convert.ToInt32(_audioProjectVM.NeedErase));
                // Asynchronous mode lets BurnAudioList return at once, while progress reaches
                // _progressPageVM as the log handler.
                burnParameters.SetAsynchronous(1);
                burnParameters.SetLogHandler(_progressPageVM);

                // TAO is used for a DTWritable device, or when DAO is not chosen. DAO is used only
                // when it is chosen and the device is not DTWritable.
                if (_audioProjectVM.IsCurrentDeviceDTWritable || !_audioProjectVM.IsDAO)
                    burnParameters.SetBurnType(EngineLib.BurnType.btTAO);
                else
                    burnParameters.SetBurnType(EngineLib.BurnType.btDAO);

                mediaManager.BurnAudioList(burnParameters, _audioProjectVM.m_AudioList);
            }
            
            // Base handling runs for every page, after any burn has been started.
            base.OnShowPage(pageViewAndModelPair);
        }
    }
}
