/*
 * Supplies an offer page with HTML and a buy-button caption taken from LicenseInfo, each with a
 * fallback when empty, plus a buy command. Running the command opens the license's BuyButtonUrl,
 * or a default store address when that is null or empty, then moves the wizard to the serial-entry
 * step.
 */
using System.Windows.Input;
using DotNetCommon.License;
using DotNetCommon.Utils;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils.Clases;
using ObneVik.ViewModel;

namespace ObneVik.License.ViewModel
{
    public class OfferPageVM : LicensePage
    {
        #region Fields

        RelayCommand _customBuyCommand;

        #endregion

        #region ctors

        public OfferPageVM(LicenseInfo licenseInfo) : base(licenseInfo) { }

        #endregion

        #region Properties

        public string HtmlToDisplay
        {
            get
            {
                if (!string.IsNullOrEmpty(_licenseInfo.OfferHtml))
                    return _licenseInfo.OfferHtml;

                // A null OfferHtml becomes an empty string, so bindings never receive null.
                return "";
            }
        }


        public string BuyNowText
        {
            get
            {
                if (!string.IsNullOrEmpty(_licenseInfo.BuyButtonText))
                    return _licenseInfo.BuyButtonText;

                // Null or empty BuyButtonText falls back to a localized string looked up by
                // numeric id.
                return DTLocalization.GetString(8322);
            }
        }

        public ICommand CustomBuyCommand
        {
            get
            {
                // Built once on first access and then reused.
                return _customBuyCommand ?? (_customBuyCommand = new RelayCommand(OnCustomBuyCommand));
            }
        }

        #endregion

        #region Methods

        public void OnCustomBuyCommand()
        {
            if (string.IsNullOrEmpty(_licenseInfo.BuyButtonUrl))
                EngineHelper.GoUrl("https://www.store.example/cart/buy_check?abbr=dtultra");
            else
                EngineHelper.GoUrl(_licenseInfo.BuyButtonUrl);

            // The wizard advances whichever URL was opened.
            OnShowWizardPageAction(LicenseWizardActions.EnterSerial);
        }

        #endregion
    }
}
