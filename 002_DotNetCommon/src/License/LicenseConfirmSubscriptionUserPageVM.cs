/*
 * Backs the wizard page where a user who has registered an e-mail enters an activation code and
 * chooses a password. ActivateLicenseCommand is enabled only when the code is non-empty and the
 * password has at least six characters and matches its confirmation. The command passes the
 * e-mail, code and password to the engine and loads the result into the shared LicenseInfo. On
 * success it posts a registered window message and moves to the next page; otherwise it shows an
 * error. Each input setter also raises SaveTooltip, so the hint about why activation is disabled
 * stays current.
 */
using System;
using System.Net;
using System.Windows.Input;
using JalraLia.NET.Common;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils;
using JalraLia.NET.Common.Utils.Clases;
using JalraLia.NET.Common.View.SecondaryWindows.DTMessageBox;
using DotNetCommon.Utils;
using EngineLib;

namespace DotNetCommon.License
{
	class LicenseConfirmSubscriptionUserPageVM : LicensePage
	{
		public LicenseConfirmSubscriptionUserPageVM(LicenseInfo licenseInfo) : base(licenseInfo)
		{
		}

		RelayCommand _changeEmailCommand;
		public ICommand ChangeEmailCommand
		{
			get { return _changeEmailCommand ?? (_changeEmailCommand = new RelayCommand(OnChangeEmailCommand)); }
		}

		void OnChangeEmailCommand()
		{
			// Returns to the e-mail registration page so a different address can be entered.
			OnShowWizardPageAction(LicenseWizardActions.RegisterSubscriptionEMail);
		}

		public string ResendTextWithLink
		{
			get
			{
				// The engine returns the link as a ushort array; when it converts to null or
				// empty, a fixed fallback address is used, so the formatted text always contains a
				// link.
				string link = DSUtils.GetStringFromUshortArray(EngineHelper.DaemonEngine.GetInstanceInfo(TServiceInfoIndices.siDTLinkURLIndex).EmailValidationUrl);
				if (string.IsNullOrEmpty(link))
				{
					link = "https://www.vendor.example/login";
				}

				return string.Format(DTLocalization.GetString(6512), link);
			}
		}

		RelayCommand _activateLicenseCommand;
		public ICommand ActivateLicenseCommand
		{
			get
			{
				return _activateLicenseCommand ?? (_activateLicenseCommand = new RelayCommand(OnActivateLicenseCommand, ActivateLicenseCanExecute));
			}
		}

		string _activationCode;
		string _password;
		string _confirmPassword;

		bool ActivateLicenseCanExecute()
		{
			// Example: code "AB12", password "secret" and confirmation "secret" pass; password
			// "abc" fails the length check even if both fields match.
			return string.IsNullOrEmpty(ActivationCode) == false && Password != null && Password.Length >= 6 && Password == ConfirmPassword;
		}

		void OnActivateLicenseCommand()
		{
			TCheckingResultInfo info;
			// The activation code is trimmed of surrounding whitespace before it goes to the
			// engine, while Password is passed as entered.
			string password = new NetworkCredential(string.Empty, _activationCode.Trim()).Password;
			EngineHelper.DaemonEngine.ChangeUserPassword(GetEmail(), password, Password, out info);

			// LicenseInfo is loaded from info here because IsCheckActivationClean and
			// CheckLicenseResult are read from it below.
			_licenseInfo.GetLicenseInfo(info);

			if (_licenseInfo.IsCheckActivationClean())
			{
				uint msg = BaseApp.RegisterWindowMessage("{70CE1D07-FF72-4D1A-AAED-F128025ECD57}");
				BaseApp.PostMessage((IntPtr)0xffff, msg, 0, 0);
				RefreshLicenseInfo();
				// After success the next page is chosen in this order: an available update, then
				// the offer page when OfferHtml is set, otherwise Finish.
				if (info.NewVersionAvailable != 0)
					OnShowWizardPageAction(LicenseWizardActions.UpdateAvailable);
				else if (!string.IsNullOrEmpty(_licenseInfo.OfferHtml))
					OnShowWizardPageAction(LicenseWizardActions.LicenseErrorWithOffer);
				else
					OnShowWizardPageAction(LicenseWizardActions.Finish);
			}
			else
			{
				// An authentication error shows its own message; every other failure goes to the
				// shared CheckLicenseError handling.
				if (_licenseInfo.CheckLicenseResult == TLicenseCheckingResult.lcrSubscriptionAuthError)
					DTMessageBox.Show(DTLocalization.GetString(6509));
				else
					CheckLicenseError();
			}
		}

		public string Email;

		/// <summary>
		/// Prefers the e-mail held in LicenseInfo and falls back to the public Email field only
		/// when that is null or empty; the result may still be null.
		/// </summary>
		string GetEmail()
		{
			string email = _licenseInfo.Email;
			if (string.IsNullOrEmpty(email) && !string.IsNullOrEmpty(Email))
				email = Email;
			return email;
		}

		public string Description
		{
			get
			{
				return string.Format(DTLocalization.GetString(6465), GetEmail());
			}
		}

		#region Code
		public string ActivationCode
		{
			get { return _activationCode; }
			set
			{
				if (value == _activationCode)
					return;
				_activationCode = value;
				OnPropertyChanged("ActivationCode");
				OnPropertyChanged("SaveTooltip");
			}
		}

		public string ConfirmPassword
		{
			get { return _confirmPassword; }
			set
			{
				if (value == _confirmPassword)
					return;
				_confirmPassword = value;
				OnPropertyChanged("ConfirmPassword");
				OnPropertyChanged("SaveTooltip");
			}
		}

		public string SaveTooltip
		{
			get
			{
				// The checks run in a fixed order and only the first unmet condition is reported;
				// null means every condition holds.
				if (ActivationCode.Length < 6)
				{
					return DTLocalization.GetString(6508);
				}

				if (string.IsNullOrEmpty(Password))
				{
					return DTLocalization.GetString(4706);
				}
				if (Password.Length < 6)
				{
					return DTLocalization.GetString(6507);
				}
				if (Password != ConfirmPassword)
				{
					return DTLocalization.GetString(4201);
				}
				return null;
			}
		}

		public string Password
		{
			get
			{
				return _password;
			}
			set
			{
				if (value == _password)
					return;
				_password = value;
				OnPropertyChanged("Password");
				OnPropertyChanged("SaveTooltip");
			}
		}


		#endregion

		public override void OnShowPage()
		{
			RefreshLicenseInfo();
			// The code is cleared on each display, so a code typed on an earlier visit is not
			// reused; the setter also refreshes SaveTooltip.
			ActivationCode = "";
		}
	}
}
