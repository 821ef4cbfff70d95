using System;
using System.Windows.Input;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils.Clases;
using JalraLia.NET.Common.View.SecondaryWindows.DTMessageBox;
using DotNetCommon.Utils;
using EngineLib;

namespace DotNetCommon.License
{
	/// <summary>
	/// Base of the licence wizard's page view models: the licence they show and change, and the
	/// request that moves the wizard to another page.
	/// </summary>
	public class LicensePage : NotifyPropertyChangedObject
	{
		protected LicenseInfo _licenseInfo;

		/// <summary>
		/// Raised when the page asks the wizard for another page, Back or Close.
		/// </summary>
		public event Action<LicenseWizardActions> ShowWizardPage;

		public LicensePage(LicenseInfo licenseInfo)
		{
			_licenseInfo = licenseInfo;
		}

		protected void OnShowWizardPageAction(LicenseWizardActions action)
		{
			if (ShowWizardPage != null)
				ShowWizardPage(action);
		}

		RelayCommand<LicenseWizardActions> _showPageCommand;
		public ICommand ShowPageCommand
		{
			get { return _showPageCommand ?? (_showPageCommand = new RelayCommand<LicenseWizardActions>(OnShowWizardPageAction)); }
		}

		public LicenseInfo LicenseInfo
		{
			get { return _licenseInfo; }
		}

		public bool IsSubscriptionLicense
		{
			get { return _licenseInfo.LicenseType == TLicenseType.ltSubscription; }
		}

		public string BuyUrl
		{
			get { return GetBuyUrl(); }
		}

		public virtual string GetBuyUrl()
		{
			return string.Format("https://www.store.example/cart/buy_check?abbr={0}", "DTUltra");
		}

		/// <summary>
		/// Called by the wizard each time the page is shown.
		/// </summary>
		public virtual void OnShowPage()
		{
		}

		/// <summary>
		/// Reads the engine's licence record again and lets the bindings read the page anew.
		/// </summary>
		protected virtual void RefreshLicenseInfo()
		{
			_licenseInfo.GetInstanceInfo(EngineHelper.DaemonEngine.GetInstanceInfo(TServiceInfoIndices.siDTLinkURLIndex));
			OnPropertyChanged(string.Empty);
		}

		/// <summary>
		/// Tells the user why the engine refused: its own message when it gave one.
		/// </summary>
		protected void CheckLicenseError()
		{
			if (!string.IsNullOrEmpty(_licenseInfo.Message))
				DTMessageBox.Show(_licenseInfo.Message);
			else if (_licenseInfo.CheckLicenseResult == TLicenseCheckingResult.lcrEmailNotConfirmed)
				DTMessageBox.Show(DTLocalization.GetString(6036));
			else
				DTMessageBox.Show(DTLocalization.GetString(4498));
		}
	}
}
