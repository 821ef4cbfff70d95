using ObneVik.MainWindow;
using DotNetCommon.ViewModel.Wizards;
using System.Windows;
using System.Windows.Controls;
using ObneVik.ViewModel;

namespace ObneVik.View.WizardControls
{
    /// <summary>
    /// Interaction logic for WizardNavigatePanel.xaml
    /// </summary>
    public partial class WizardNavigatePanel : UserControl
    {
        public WizardNavigatePanel()
        {
            InitializeComponent();
            Loaded += WizardNavigatePanel_Loaded;
        }

        #region Event Handlers

        /// <summary>
        /// The navigation handlers keep no state here and hand the click straight to the main
        /// window.
        /// </summary>
        protected void MainWindowButton_Click(object sender, RoutedEventArgs e)
        {
            DTLiteUltraBaseApp.m_MainWnd.MainWindowButton_Click(sender, e);
        }

        protected void BackButton_Click(object sender, RoutedEventArgs e)
        {
            DTLiteUltraBaseApp.m_MainWnd.BackButton_Click(sender, e);
        }

        protected void ReopenWizardButton_Click(object sender, RoutedEventArgs e)
        {
            DTLiteUltraBaseApp.m_MainWnd.ReopenWizardButton_Click(sender, e);
        }

        protected void NextButton_Click(object sender, RoutedEventArgs e)
        {
            DTLiteUltraBaseApp.m_MainWnd.NextButton_Click(sender, e);
        }

        private void SavePreferences_Click(object sender, RoutedEventArgs e)
        {
            // This acts on whichever wizard is current when the button is clicked, and fails if
            // the host has no current wizard.
            DTLiteUltraBaseApp.m_MainWnd.BaseMainWindowVM.WizardHost.CurrentWizard.SaveWizardProfile();
        }

        #endregion

        private void WizardNavigatePanel_Loaded(object o, RoutedEventArgs e)
        {
            // The DataContext is set on Loaded rather than in the constructor, so bindings inside
            // the panel see no model until the control is loaded. The cast throws if the main
            // window's DataContext is not a MainWindowViewModel.
            DataContext = ((MainWindowViewModel)DTLiteUltraBaseApp.m_MainWnd.DataContext).HomeHost.Model;
        }
    }
}
