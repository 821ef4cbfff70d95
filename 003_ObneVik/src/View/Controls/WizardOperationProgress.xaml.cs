#region

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using DotNetCommon;
using DotNetCommon.ViewModel.Wizards.Base;
using JalraLia.NET.Common.Localization;
using Application = System.Windows.Application;

#endregion

namespace ObneVik.View.Controls
{
    /// <summary>
    ///     Логика взаимодействия для WizardOperationProgress.xaml
    /// </summary>
    public partial class WizardOperationProgress
    {
        #region Fields

        private ProjectType _projectType;
        private DTWizardBase _wizard;
        // Strip height added to the window's minimum on Loaded, and the part of it by which the
        // window had to grow; RemoveOperationProgressControl takes back exactly these.
        private double _addedHeight;
        private double _grownHeight;

        #endregion

        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the <see cref="WizardOperationProgress" /> class.
        /// </summary>
        /// <param name="dataContext">The data context.</param>
        /// <param name="currentWizard">The current wizard.</param>
        public WizardOperationProgress(object dataContext, DTWizardBase currentWizard)
        {
            this.InitializeComponent();
            this._wizard = currentWizard;
            _projectType = currentWizard.WizardType;
            // Clicking the strip while the task runs reopens its wizard. ShowResult detaches this
            // handler, so once a result is shown, only the result buttons react.
            ProgressBarHolder.PreviewMouseLeftButtonDown += this.ProgressBarLeftMouseClick;
            // DataContext, style and window height are applied on Loaded, not in the constructor,
            // because ActualHeight is only measured once layout has run.
            this.Loaded += (sender, args) =>
                {
                    this.DataContext = dataContext;
                    if ((_projectType == ProjectType.EraseDisc) || (_projectType == ProjectType.CreateVHD))
                    {
                        tbOperationDescription.Style = Application.Current.TryFindResource("EraseProgressBarDecriptionStyle") as Style;
                    }

                    ItemsControl progressBarsHolder = BaseApp.m_MainWnd.ProgressbarHost;
                    // Count > 1 means other strips are already in the host. The window's minimum
                    // grows by one strip height per extra strip, once per strip even when Loaded
                    // fires again. RemoveOperationProgressControl undoes this by the same amount.
                    if (progressBarsHolder.Items.Count > 1 && _addedHeight == 0)
                    {
                        _addedHeight = this.ActualHeight;
                        _grownHeight = System.Math.Max(0, BaseApp.m_MainWnd.MinHeight + _addedHeight - BaseApp.m_MainWnd.ActualHeight);
                        BaseApp.m_MainWnd.MinHeight += _addedHeight;
                    }
                };
        }
        #endregion

        #region Handlers

        /// <summary>
        ///     Progressbar mouse click handler
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs" /> instance containing the event data.</param>
        private void ProgressBarLeftMouseClick(object sender, MouseButtonEventArgs e)
        {
            _wizard.WizardModel.ActivateExistingWizard(_wizard);
            e.Handled = true;
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Render the success operation progressbar
        /// </summary>
        public void Success()
        {
            OperationResultImage.Source = Application.Current.TryFindResource("OperationProgressSuccess") as ImageSource;
            OperationResultImage.Width = 18;
            OperationResultImage.Height = 16;
            OperationResultText.Text = DTLocalization.GetString(4738);
            ShowResult();
        }

        /// <summary>
        ///     Render the failed operation progressbar
        /// </summary>
        public void Failed()
        {
            OperationResultImage.Source = Application.Current.TryFindResource("OperationProgressError") as ImageSource;
            OperationResultImage.Width = 15;
            OperationResultImage.Height = 15;
            OperationResultText.Text = DTLocalization.GetString(4737);
            this.ShowResult();
        }

        /// <summary>
        ///     Shows the operation result
        /// </summary>
        private void ShowResult()
        {
            ProgressBarHolder.PreviewMouseLeftButtonDown -= this.ProgressBarLeftMouseClick;
            // Both storyboards are resources of ProgressBarHolder, so they are looked up from that
            // element rather than the application.
            var hideProgressStoryboard = ProgressBarHolder.TryFindResource("StoryboardHideProgress") as Storyboard;
            var showResultStoryboard = ProgressBarHolder.TryFindResource("StoryboardShowResult") as Storyboard;
            if (hideProgressStoryboard != null)
            {
                // The result grid is shown only after the progress grid has collapsed, so the two
                // never appear together. If the hide storyboard is missing, neither runs and the
                // progress stays visible.
                hideProgressStoryboard.Completed += (sender, args) =>
                    {
                        if (showResultStoryboard != null)
                        {
                            showResultStoryboard.Begin();
                        }
                    };
                hideProgressStoryboard.Begin();
            }
        }

        #endregion

        #region Result buttons

        /// <summary>
        ///     Handles the Click event of the ShowMoreInfo control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void ShowMoreInfo_Click(object sender, RoutedEventArgs e)
        {
            BaseApp.m_MainWnd.RequestShowWizard(_projectType);
            e.Handled = true;
        }

        /// <summary>
        ///     Handles the Click event of the CloseControl control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void CloseControl_Click(object sender, RoutedEventArgs e)
        {
            RemoveOperationProgressControl();
            BaseApp.m_MainWnd.RequestHideWizard(_projectType, true);
        }

        public void RemoveOperationProgressControl()
        {
            ItemsControl progressBarsHolder = BaseApp.m_MainWnd.ProgressbarHost;
            // Mirrors the growth done on Loaded, once: a strip that added nothing (it came when no
            // other strip was shown) or was removed before leaves the window size unchanged, and
            // the window shrinks only by what the larger minimum made it grow.
            if (_addedHeight != 0)
            {
                BaseApp.m_MainWnd.MinHeight -= _addedHeight;
                BaseApp.m_MainWnd.Height -= _grownHeight;
                _addedHeight = 0;
            }
            progressBarsHolder.Items.Remove(this);
        }

        #endregion
    }
}
