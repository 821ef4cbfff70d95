/*
 * Backs the offer page, which shows HTML, a buy button and an optional extra link. Each value
 * comes from the engine's offer structure when one was passed to the constructor. Otherwise it
 * comes from the matching LicenseInfo fields, with localized or empty defaults. The buy command
 * opens a URL and then either closes the wizard or moves to serial entry.
 */
using System;
using System.Windows.Input;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils;
using JalraLia.NET.Common.Utils.Clases;
using EngineLib;

namespace DotNetCommon.License
{
	class OfferPageVM : LicensePage
	{
		/// <summary>
		/// This constructor leaves _offer null, so every member falls back to LicenseInfo.
		/// </summary>
		public OfferPageVM(LicenseInfo licenseInfo) : base(licenseInfo)
		{
		}

		/// <summary>
		/// This is nullable so the two sources can be told apart; when it has a value, the members
		/// read the offer's ushort-array fields.
		/// </summary>
		protected THTMLOffer? _offer;

		/// <summary>
		/// Every member checks _offer first; the licence info gives the e-mail for Buy when the
		/// offer has no link.
		/// </summary>
		public OfferPageVM(ref THTMLOffer offer, LicenseInfo licenseInfo)
			: base(licenseInfo)
		{
			_offer = offer;
		}

		public string HtmlToDisplay
		{
			get
			{
				if(_offer != null)
					return DSUtils.GetStringFromUshortArray(_offer.Value.OfferText);

				if(!String.IsNullOrEmpty(_licenseInfo.OfferHtml))
					return _licenseInfo.OfferHtml;

				return "";
			}
		}

		public string BuyNowText
		{
			get
			{
				if (_offer != null)
					return DSUtils.GetStringFromUshortArray(_offer.Value.OfferButtonText);

				if (!String.IsNullOrEmpty(_licenseInfo.BuyButtonText))
					return _licenseInfo.BuyButtonText;

				return DTLocalization.GetString(8322);
			}
		}

		public bool IsAdditionalLinkExist
		{
			get
			{
				if (_offer != null)
					return !String.IsNullOrEmpty(DSUtils.GetStringFromUshortArray(_offer.Value.AdditionalURLText));
				return !string.IsNullOrEmpty(_licenseInfo.AdditionalLinkText);
			}
		}

		public string AdditionalLinkUrl
		{
			get
			{
				if (_offer != null)
					return DSUtils.GetStringFromUshortArray(_offer.Value.AdditionalURL);
				return _licenseInfo.AdditionalLinkUrl;
			}
		}

		public string AdditionalLinkText
		{
			get
			{
				if (_offer != null)
					return DSUtils.GetStringFromUshortArray(_offer.Value.AdditionalURLText);
				return _licenseInfo.AdditionalLinkText;
			}
		}

		RelayCommand _customBuyCommand;

		public ICommand CustomBuyCommand
		{
			get { return _customBuyCommand ?? (_customBuyCommand = new RelayCommand(OnCustomBuyCommand)); }
		}

		public void OnCustomBuyCommand()
		{
			string url = null;
			if (_offer != null)
			{
				url = DSUtils.GetStringFromUshortArray(_offer.Value.OfferLink);
			}
			else 
			{
				url = _licenseInfo.BuyButtonUrl;
			}

			// When neither source supplies a buy link, a fixed cart address with the escaped
			// e-mail is opened instead.
			if (string.IsNullOrEmpty(url))
				DSUtils.GoUrl(string.Format("https://www.vendor.example/cart/buy_check?abbr=dtultra&email={0}", Uri.EscapeDataString(_licenseInfo.Email)));
			else
				DSUtils.GoUrl(url);

			// After a structured offer the wizard closes; on the LicenseInfo path it moves to
			// serial entry.
			if (_offer != null)
				OnShowWizardPageAction(LicenseWizardActions.Close);
			else
				OnShowWizardPageAction(LicenseWizardActions.EnterSerial);
		}
	}
}
