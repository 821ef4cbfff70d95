/*
 * Modal window that hosts the license wizard. Each constructor builds a LicenseWizardVM from the
 * engine result or offer passed by reference, routes the view model's close request to Close, and
 * binds it as DataContext. Each DoModal method first sets the page or mode on the view model, then
 * blocks in ShowDialog; most return the view model's terminate flag afterwards.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

using JalraLia.NET.Common.Utils;
using EngineLib;

namespace DotNetCommon.License
{
    public partial class LicenseWizard : Window
    {
        private LicenseWizardVM _viewModel;

        public LicenseWizard(ref TCheckingResultInfo checkingResultInfo, Window owner)
        {
            Owner = owner;
            InitializeComponent();

            Title = "DAEMON Tools Ultra";
            _viewModel = new LicenseWizardVM(ref checkingResultInfo);
            // This subscription lets the view model close the window, which ends the blocking
            // ShowDialog in the DoModal methods.
            _viewModel.OnClose += Close;
            this.DataContext = _viewModel;
        }

        public LicenseWizard(ref THTMLOffer offer, Window owner)
        {
            Owner = owner;
            InitializeComponent();

            Title = "DAEMON Tools Ultra";
            _viewModel = new LicenseWizardVM(ref offer);
            _viewModel.OnClose += Close;
            this.DataContext = _viewModel;
        }

        public bool IsTerminate()
        {
            return _viewModel.IsTerminate();
        }

        public bool DoModalUpdateAvailable()
        {
            _viewModel.ShowWizardPageAction(LicenseWizardActions.UpdateAvailable);
            ShowDialog();  

            return _viewModel.IsTerminate();
        }

        public bool DoModalLicenseError()
        {
            // The dialog appears only when ProcessLicenseError returns true; otherwise the
            // terminate flag is returned at once.
            if (_viewModel.ProcessLicenseError())
                ShowDialog();

            return _viewModel.IsTerminate();
        }

        public bool DoModalOfferOnly()
        {
            _viewModel.OfferOnly = true;
            ShowDialog();
            // Returns true however the dialog was closed.
            return true;
        }

        public bool DoModalWelcome()
        {
            _viewModel.ShowWelcomePage();
            ShowDialog();
            return _viewModel.IsTerminate();
        }

        public bool DoModalLicenseInfo()
        {
            _viewModel.ShowWizardPageAction(LicenseWizardActions.Info);
            ShowDialog();
            return _viewModel.IsTerminate();
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            DSUtils.GoUrl(e.Uri);
            e.Handled = true;
        }

        /// <summary>
        /// PasswordBox.Password cannot be data-bound, so each change is copied into the page view
        /// model; the sender's DataContext must be a LicenseConfirmSubscriptionUserPageVM.
        /// </summary>
        private void Password_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((LicenseConfirmSubscriptionUserPageVM)((PasswordBox)sender).DataContext).Password = ((PasswordBox)sender).Password;
        }

        private void ConfirmPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((LicenseConfirmSubscriptionUserPageVM)((PasswordBox)sender).DataContext).ConfirmPassword = ((PasswordBox)sender).Password;
        }
    }
}
