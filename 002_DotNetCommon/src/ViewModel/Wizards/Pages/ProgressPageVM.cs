using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using ElriNex;
using EngineLib;

namespace DotNetCommon.ViewModel.Wizards.Pages
{
    /// <summary>
    /// The page that follows an operation of the engine or of the bus service: it is their log
    /// and result handler, shows the progress and the log, and reports the end through
    /// EventAggregator. Callbacks may come on other threads; the page's state changes on its own.
    /// </summary>
    public class ProgressPageVM : DTWizardPageBaseVM, IMediaProcessLogHandler, IDSAsyncResultHandler
    {
        private readonly ProjectType _projectType;
        private int _progress;
        private bool _isInProgress;
        private bool _isCanceling;
        private int _result;
        private string _progressText = "";
        private int _maxStages = 1;
        private int _currentStage = 1;
        private Dictionary<string, string> _operationDescriptionDictionary;

        public ProgressPageVM(DTWizardBase wizard)
            : this(wizard, wizard.WizardType)
        {
        }

        /// <summary>
        /// An operation started outside its own wizard (quick erase) reports under its type.
        /// </summary>
        public ProgressPageVM(DTWizardBase wizard, ProjectType projectType)
            : base(wizard)
        {
            _projectType = projectType;
            LogItems = new ObservableCollection<LogTextItem>();
        }

        #region Shown values

        public ObservableCollection<LogTextItem> LogItems { get; private set; }

        /// <summary>
        /// Labels and values that describe the operation (device, speed...).
        /// </summary>
        public Dictionary<string, string> OperationDescriptionDictionary
        {
            get { return _operationDescriptionDictionary; }
            set { SetProperty(ref _operationDescriptionDictionary, value, "OperationDescriptionDictionary"); }
        }

        public string DiscTypeStr { get; set; }

        public string DiscSizeStr { get; set; }

        public int Progress
        {
            get { return _progress; }
            private set
            {
                if (_progress == value) return;
                _progress = value;
                OnPropertyChanged("Progress");
            }
        }

        public string ProgressText
        {
            get { return _progressText; }
            set
            {
                if (_progressText == value) return;
                _progressText = value;
                OnPropertyChanged("ProgressText");
            }
        }

        public int MaxStages
        {
            get { return _maxStages; }
        }

        public int CurrentStage
        {
            get { return _currentStage; }
        }

        public void SetMaxStages(int maxStages)
        {
            _maxStages = maxStages;
            OnPropertyChanged("MaxStages");
        }

        public void SetCurrentStage(int currentStage)
        {
            _currentStage = currentStage;
            OnPropertyChanged("CurrentStage");
        }

        /// <summary>
        /// The operation runs: it has been started and has not reported its end.
        /// </summary>
        public bool IsInProgress
        {
            get { return _isInProgress; }
            private set
            {
                if (_isInProgress == value) return;
                _isInProgress = value;
                OnPropertyChanged("IsInProgress");
                OnPropertyChanged("PreviousIsEnabled");
            }
        }

        /// <summary>
        /// Asks the bus service to stop the operation at its next report.
        /// </summary>
        public bool IsCanceling
        {
            get { return _isCanceling; }
            set
            {
                if (_isCanceling == value) return;
                _isCanceling = value;
                OnPropertyChanged("IsCanceling");
            }
        }

        /// <summary>
        /// The result the operation reported; 0 is success.
        /// </summary>
        public int Result
        {
            get { return _result; }
        }

        #endregion

        /// <summary>
        /// Reaching the page through Next starts a new operation: the log and progress start
        /// afresh. Shown again (its wizard activated anew), it keeps the operation as it is.
        /// </summary>
        public override void OnShowPage()
        {
            if (!BaseApp.NextPressed)
            {
                base.OnShowPage();
                return;
            }
            LogItems.Clear();
            Progress = 0;
            IsCanceling = false;
            IsInProgress = true;
            base.OnShowPage();
            EventAggregator.FireWizardOperationStarted(this, _projectType);
        }

        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            return !IsInProgress && base.CanMoveToNextPage(resetErrorState, notifyLinkedModel);
        }

        public override bool CanMoveToPreviousPage()
        {
            return !IsInProgress;
        }

        #region Handlers

        public void OnLogMessage(TMediaProcessLogMessageType type, string bsMessage)
        {
            CurrDispatcher.BeginInvoke(new Action(() => LogItems.Add(new LogTextItem(bsMessage, DateTime.Now.ToLongTimeString()))));
        }

        public void OnProgress(int nPercent)
        {
            CurrDispatcher.BeginInvoke(new Action(() => Progress = nPercent));
        }

        public void OnFinished(int nResult)
        {
            CurrDispatcher.BeginInvoke(new Action(() => Finish(nResult)));
        }

        public void OnActionProcess(int nPercent, out int pbIsCanceled)
        {
            pbIsCanceled = IsCanceling ? 1 : 0;
            OnProgress(nPercent);
        }

        public void OnActionFinished(int nErrorCode)
        {
            OnFinished(nErrorCode);
        }

        /// <summary>
        /// The end: every page of the wizard learns that its operation is over, and the rest of
        /// the program learns the result.
        /// </summary>
        private void Finish(int result)
        {
            _result = result;
            if (result == 0)
                Progress = 100;
            IsInProgress = false;
            OnPropertyChanged("Result");
            OnPropertyChanged("NextIsEnabled");
            foreach (var model in Wizard.Pages.Select(p => p.Model))
                model.CurrentPlannedOperationFinished = true;

            EventAggregator.FireWizardOperationFinished(_projectType, IsCanceling, result);
            if (_projectType == ProjectType.BurnAudio)
                EventAggregator.FireBurnAudioFinished(IsCanceling, result);
            if (_projectType == ProjectType.BurnData)
                EventAggregator.FireBurnDataFinished(IsCanceling, result);
        }

        #endregion
    }
}
