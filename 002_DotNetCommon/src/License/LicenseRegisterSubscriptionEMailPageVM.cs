/*
 * Backs the page where a new user enters an e-mail and sets the agreement flag before registering
 * with the engine. NextCommand and ActivateTooltip apply the same checks to the trimmed e-mail and
 * the flag, so the tooltip names the reason the button is disabled.
 */
using System.Windows.Input;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils;
using JalraLia.NET.Common.Utils.Clases;
using DotNetCommon.Utils;
using EngineLib;

namespace DotNetCommon.License
{
	class LicenseRegisterSubscriptionEMailPageVM : LicensePage
	{
		public LicenseRegisterSubscriptionEMailPageVM(LicenseInfo licenseInfo) : base(licenseInfo)
		{
		}

		RelayCommand _nextCommand;
		public ICommand NextCommand
		{
			get { return _nextCommand ?? (_nextCommand = new RelayCommand(OnNextCommand, OnCanNextCommand)); }
		}

		string _email;
		bool _isAgree;

		bool OnCanNextCommand()
		{
			return EMail != null && IsAgree && DSUtils.CheckEmail(EMail.Trim());
		}

		void OnNextCommand()
		{

			TCheckingResultInfo info;

			EngineHelper.DaemonEngine.RegisterUser(_email.Trim(), out info);

			_licenseInfo.GetLicenseInfo(info);

			// An e-mail-not-confirmed result also continues to the confirmation page; any other
			// result that is not clean is handled by CheckLicenseError.
			if (_licenseInfo.IsCheckActivationClean()
				|| _licenseInfo.CheckLicenseResult == TLicenseCheckingResult.lcrEmailNotConfirmed)
				OnShowWizardPageAction(LicenseWizardActions.ConfirmSubscriptionUser);
			else
				CheckLicenseError();
		}

		public override void OnShowPage()
		{
			RefreshLicenseInfo();
			// The agreement is reset each time the page is shown, so it must be set again on every
			// visit.
			IsAgree = false;
		}

		#region Data

		public bool IsAgree
		{
			get { return _isAgree; }
			set
			{
				if (value == _isAgree)
					return;
				_isAgree = value;
				OnPropertyChanged("IsAgree");
				OnPropertyChanged("ActivateTooltip");
			}
		}

		public string EMail
		{
			get { return _email; }
			set
			{
				if (value == _email)
					return;
				_email = value;
				OnPropertyChanged("EMail");
				OnPropertyChanged("ActivateTooltip");
			}
		}

		public string ActivateTooltip
		{
			get
			{
				if (EMail == null || !DSUtils.CheckEmail(EMail.Trim()))
					return DTLocalization.GetString(4471);
				if (!IsAgree)
					return DTLocalization.GetString(6520);
				return null;
			}
		}

		#endregion
	}
}
