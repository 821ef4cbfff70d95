/*
 * Backs the first page shown when no licence is selected and lets the user start a trial. The
 * trial is requested only while the licence type is still not selected; otherwise the command does
 * nothing.
 */
using System.Windows.Input;
using JalraLia.NET.Common.Utils.Clases;
using DotNetCommon.Utils;
using EngineLib;

namespace DotNetCommon.License
{
	class LicenseWelcomeNotActivatedPageVM : LicensePage
	{
		public LicenseWelcomeNotActivatedPageVM(LicenseInfo licenseInfo)
			: base(licenseInfo)
		{
		}

		private void OnActivateTrialCommand()
		{
			if (_licenseInfo.LicenseType == TLicenseType.ltNotSelected)
			{
				TCheckingResultInfo info;
				EngineHelper.DaemonEngine.ActivateLicense(TLicenseType.ltTrial, "", "", out info);
				_licenseInfo.GetLicenseInfo(info);
				if (_licenseInfo.IsCheckActivationClean())
				{
					uint msg = BaseApp.RegisterWindowMessage("{70CE1D07-FF72-4D1A-AAED-F128025ECD57}");
					BaseApp.PostMessage((System.IntPtr)0xffff, msg, 0, 0);
					// On success the wizard shows the offer page when offer HTML is present and
					// otherwise closes. IsTryButtonVisible stays false in every case.
					if (!string.IsNullOrEmpty(_licenseInfo.OfferHtml))
						OnShowWizardPageAction(LicenseWizardActions.LicenseErrorWithOffer);
					else
						OnShowWizardPageAction(LicenseWizardActions.Close);
				}
				else
				{
					CheckLicenseError();
				}
			}
		}

		RelayCommand _ActivateTrialCommand;

		public ICommand ActivateTrialCommand
		{
			get { return _ActivateTrialCommand ?? (_ActivateTrialCommand = new RelayCommand(OnActivateTrialCommand)); }
		}

		public bool IsTryButtonVisible
		{
			get { return false; }
		}
	}
}
