/*
 * Lets the user choose between two licence paths. NewUserCommand leads to the e-mail registration
 * page and SubscriptionCommand to the serial entry page. Both commands are created once, on first
 * read, and have no can-execute check.
 */
using System.Windows.Input;
using JalraLia.NET.Common.Utils.Clases;

namespace DotNetCommon.License
{
	internal class LicenseNewUserOrSubscriptionVM : LicensePage
	{
		public LicenseNewUserOrSubscriptionVM(LicenseInfo licenseInfo) : base(licenseInfo)
		{
		}

		RelayCommand _newUserCommand;
		public ICommand NewUserCommand
		{
			get { return _newUserCommand ?? (_newUserCommand = new RelayCommand(OnNewUserCommand)); }
		}

		void OnNewUserCommand()
		{
			OnShowWizardPageAction(LicenseWizardActions.RegisterSubscriptionEMail);
		}

		RelayCommand _subscriptionCommand;
		public ICommand SubscriptionCommand
		{
			get { return _subscriptionCommand ?? (_subscriptionCommand = new RelayCommand(OnSubscriptionCommand)); }
		}

		void OnSubscriptionCommand()
		{
			OnShowWizardPageAction(LicenseWizardActions.EnterSerial);
		}
	}
}
