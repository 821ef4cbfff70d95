/*
 * View model for the expired-trial page that builds its message, link label and purchase address
 * from the LicenseInfo held by the LicensePage base. IsLongTrialExpired, true once TrialDaysLeft
 * drops below -3, switches both LinkName and GetBuyUrl between a plain purchase link and a
 * discounted one that carries a coupon and the hardware id.
 */
using System.Windows;
using DotNetCommon.License;
using JalraLia.NET.Common.Localization;

namespace ObneVik.License.ViewModel
{
    public class LicenseTrialExpiredPageVM : LicensePage
    {
        #region ctors

        public LicenseTrialExpiredPageVM(LicenseInfo licenseInfo) : base(licenseInfo) { }

        #endregion

        #region Properties

        public string EnhoyedTrial
        {
            get
            {
                // The product name fills the localized format string's first placeholder.
                return string.Format(DTLocalization.GetString((int)LicResourceType.Lic_Welcome_Trial_Expired),
                    "DAEMON Tools Ultra");
            }
        }

        public override string GetBuyUrl()
        {
            if (IsLongTrialExpired)
                return string.Format("https://www.store.example/cart/buy_check?abbr={0}", "DTUltra");

            // The hardware id is appended as system_key.
            return string.Format("https://www.store.example/cart/buy_check?abbr={0}&coupon_code=20offultra&system_key={1}", "DTUltra", _licenseInfo.HardwareId);
        }

        public string LinkName
        {
            get
            {
                return DTLocalization.GetString((int)(IsLongTrialExpired ? LicResourceType.Buy_DAEMON_Tools_Ultra : LicResourceType.Lic_Expired_DiscountLink));
            }
        }

        public bool IsLongTrialExpired
        {
            // Example: TrialDaysLeft of -3 gives false, so the discount is still offered; -4 gives
            // true.
            get { return _licenseInfo.TrialDaysLeft < -3; }
        }

        #endregion
    }
}
