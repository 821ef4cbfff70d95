using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DotNetCommon;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards.Base;
using ObneVik.View.Controls;
using ObneVik.ViewModel;

namespace ObneVik.MainWindow
{
    /// <summary>
    /// The main window of the Ultra app: the tools list, the wizard panel and the image catalog.
    /// </summary>
    public partial class DTUltraMainWindow
    {
        /// <summary>
        /// The progress strip of each running operation, by the wizard that runs it.
        /// </summary>
        private readonly Dictionary<ProjectType, WizardOperationProgress> _operationProgress = new Dictionary<ProjectType, WizardOperationProgress>();

        public DTUltraMainWindow()
        {
            InitializeComponent();
            // A window made again (theme change) keeps the one view model and its wizard host.
            DataContext = MainWindowViewModel.Instance ?? new MainWindowViewModel();

            EventAggregator.OnWizardOperationStarted += OnWizardOperationStarted;
            EventAggregator.OnWizardOperationFinished += OnWizardOperationFinished;
            Closed += (s, e) =>
            {
                EventAggregator.OnWizardOperationStarted -= OnWizardOperationStarted;
                EventAggregator.OnWizardOperationFinished -= OnWizardOperationFinished;
            };
        }

        public MainWindowViewModel BaseMainWindowVM => (MainWindowViewModel)DataContext;

        public override ItemsControl ProgressbarHost => ProgressBarsHolder;

        public override void RequestShowWizard(ProjectType wizardType)
        {
            BaseMainWindowVM.RequestShowWizard(wizardType);
        }

        public override void RequestHideWizard(ProjectType wizardType, bool resetWizard = false)
        {
            BaseMainWindowVM.RequestHideWizard(wizardType, resetWizard);
        }

        /// <summary>
        /// The main window closes only when no wizard has work that cannot be left; a window
        /// replaced by a new one (theme change) just closes.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (Application.Current.MainWindow == this)
                e.Cancel = !BaseMainWindowVM.WizardHost.RequestClose();
            base.OnClosing(e);
        }

        #region Operation progress

        private void OnWizardOperationStarted(object progressModel, ProjectType type)
        {
            // The strip belongs to the wizard of the operation it reports: a quick erase started on
            // another wizard's page is the erase wizard's.
            if (!BaseMainWindowVM.WizardHost.Wizards.TryGetValue(type, out var wizard))
                return;

            if (_operationProgress.TryGetValue(type, out var oldProgress))
                oldProgress.RemoveOperationProgressControl();

            var progress = new WizardOperationProgress(progressModel, wizard);
            _operationProgress[type] = progress;
            ProgressbarHost.Items.Add(progress);
        }

        private void OnWizardOperationFinished(ProjectType wizardType, bool isCanceling, int result)
        {
            if (!_operationProgress.TryGetValue(wizardType, out var progress))
                return;

            if (result == 0 && !isCanceling)
                progress.Success();
            else
                progress.Failed();
        }

        #endregion

        #region Wizard navigation

        public void MainWindowButton_Click(object sender, RoutedEventArgs e)
        {
            if (!BaseMainWindowVM.WizardHost.IsHideWizardPanel)
                BaseMainWindowVM.HideWizard();
            BaseMainWindowVM.SetFirstMainPage();
        }

        public void BackButton_Click(object sender, RoutedEventArgs e)
        {
            BaseMainWindowVM.WizardHost.CurrentWizard?.MovePreviousCommand.Execute(null);
        }

        public void NextButton_Click(object sender, RoutedEventArgs e)
        {
            BaseMainWindowVM.WizardHost.CurrentWizard?.MoveNextCommand.Execute(null);
        }

        /// <summary>
        /// Starts the current wizard over from its first page with a cleared project.
        /// </summary>
        public void ReopenWizardButton_Click(object sender, RoutedEventArgs e)
        {
            var wizard = BaseMainWindowVM.WizardHost.CurrentWizard;
            if (wizard == null || !wizard.CanClose())
                return;

            wizard.ClearProject();
            wizard.CurrentPage = wizard.FirstPage;
            wizard.OnShowPage(wizard.CurrentPage);
        }

        #endregion
    }
}
