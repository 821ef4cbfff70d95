/*
 * Supplies the trial-warning page's text and a purchase link whose query carries the hardware id
 * and the URI-escaped licence e-mail.
 */
using JalraLia.NET.Common.Localization;
using System;

namespace DotNetCommon.License
{
    public class LicenseTrialWarningPageVM : LicensePage
    {
        public LicenseTrialWarningPageVM(LicenseInfo licenseInfo) : base(licenseInfo)
        {
        }

        public string LikeProduct
        {
            get
            {
                // The product name fills the {0} placeholder of the localized like-product
                // message.
                return String.Format(DTLocalization.GetString((int)LicResourceType.WizTrialWarning_LikeProduct), "DAEMON Tools Ultra");
            }
        }

        public string ExtendLicense
        {
            get { return DTLocalization.GetString((int)LicResourceType.WizTrialWarning_Buy); }
        }

        public override string GetBuyUrl()
        {
            return String.Format(@"https://www.store.example/cart/buy_check?abbr={0}&coupon_code=30offultra&system_key={1}&email={2}", "DTUltra", _licenseInfo.HardwareId, Uri.EscapeUriString(_licenseInfo.Email));
        }
    }
}
