/*
 * Backs the page where a serial number and e-mail address are entered to activate a paid licence.
 * The serial is prefilled from LicenseInfo, or from the existing paid serial when the current
 * licence is a trial. The activate command is enabled only for exactly 32 hexadecimal characters.
 * When it runs, the e-mail must be non-empty and match its confirmation before the engine is asked
 * to activate. The returned result is loaded into LicenseInfo, which decides whether the wizard
 * moves on or an error is shown.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using JalraLia.NET.Common;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils.Clases;
using JalraLia.NET.Common.View.SecondaryWindows.DTMessageBox;
using DotNetCommon.Utils;
using EngineLib;

namespace DotNetCommon.License
{
	internal class LicenseEnterEMailPageVM : LicensePage
	{
		public LicenseEnterEMailPageVM(LicenseInfo licenseInfo) : base(licenseInfo)
		{
			SerialNumber = licenseInfo.Serial;
			if (_licenseInfo.LicenseType == TLicenseType.ltTrial)
				SerialNumber = licenseInfo.ExistingPaidSerial;
		}

		#region Command to enter serial number

		RelayCommand _activateLicenseCommand;
		public ICommand ActivateLicenseCommand
		{
			get
			{
				return _activateLicenseCommand ?? (_activateLicenseCommand = new RelayCommand(OnActivateLicenseCommand, ActivateLicenseCanExecute));
			}
		}

		/// <summary>
		/// Accepts only 0-9, A-F and a-f, in either case; hyphens and any other separators are
		/// rejected, so the serial must be typed without them.
		/// </summary>
		public bool IsAllowedCharForSerialNumber(char c)
		{
			return c != '-' &&
				((c >= '0' && c <= '9') ||
				(c >= 'A' && c <= 'F') ||
				(c >= 'a' && c <= 'f'));
		}

		public string SerialNumber
		{
			get
			{
				return _serial;
			}
			set
			{
				if (value == _serial)
					return;
				_serial = value;
				OnPropertyChanged("SerialNumber");
				OnPropertyChanged("CheckSerialNumber");
			}
		}
		string _serial;


		bool ActivateLicenseCanExecute()
		{
			var serial=SerialNumber;
			return serial != null 
				&& serial.Count() == 32
				&& serial.All(IsAllowedCharForSerialNumber);
		}

		void OnActivateLicenseCommand()
		{
			// This is read before activation, so the later choice between Finish and Close uses
			// the licence type the page started with.
			var isSubscription = _licenseInfo.LicenseType == TLicenseType.ltPaid;

			if (string.IsNullOrEmpty(EMail))
			{
				DTMessageBox.Show(DTLocalization.GetString(4471));
				return;
			}

			if (ConfirmEMail != EMail)
			{
				DTMessageBox.Show(DTLocalization.GetString(4475));
				return;
			}
			TCheckingResultInfo info;
			// Activation always requests a paid licence, whatever the current type is.
			EngineHelper.DaemonEngine.ActivateLicense(TLicenseType.ltPaid, SerialNumber, EMail, out info);
			_licenseInfo.GetLicenseInfo(info);


			if (_licenseInfo.IsCheckActivationClean())
			{
				uint msg = BaseApp.RegisterWindowMessage("{70CE1D07-FF72-4D1A-AAED-F128025ECD57}");
				BaseApp.PostMessage((IntPtr)0xffff, msg, 0, 0);
				RefreshLicenseInfo();
				if (!string.IsNullOrEmpty(_licenseInfo.OfferHtml))
				{
					OnShowWizardPageAction(LicenseWizardActions.LicenseErrorWithOffer);
				}
				else
				{
					// A page that started on a paid licence closes the wizard; any other starting
					// type goes to the Finish page.
					if (!isSubscription)
						OnShowWizardPageAction(LicenseWizardActions.Finish);
					else
						OnShowWizardPageAction(LicenseWizardActions.Close);
				}
			}
			else
			{
				// An invalid-licence result that carries a message shows that message directly;
				// other failures fall back to CheckLicenseError.
				if (_licenseInfo.CheckLicenseResult == TLicenseCheckingResult.lcrInvalidLicense && !string.IsNullOrEmpty(_licenseInfo.Message))
					DTMessageBox.Show(_licenseInfo.Message);
				else
					CheckLicenseError();
			}
		}
		#endregion


		#region Serial number

		public string EMail
		{
			get
			{
				return _email;
			}
			set
			{
				if (value == _email)
					return;
				_email = value;
				OnPropertyChanged("EMail");
			}
		}
		string _email;

		public string ConfirmEMail
		{
			get
			{
				return _confirmEmail;
			}
			set
			{
				if (value == _confirmEmail)
					return;
				_confirmEmail = value;
				OnPropertyChanged("ConfirmEMail");
			}
		}
		string _confirmEmail;

		public string ConfirmStr
		{
			get
			{
				return DTLocalization.GetString(9018) + ":";
			}
		}

		public string Description
		{
			get
			{
				return string.Format(DTLocalization.GetString(4520), "DAEMON Tools Ultra");
			}
		}
		#endregion


		protected override void RefreshLicenseInfo()
		{
			base.RefreshLicenseInfo();
		}
	}

}
