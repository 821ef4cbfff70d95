using System;

using JalraLia.NET.Common.Localization;


namespace DotNetCommon.License
{
    class LicenseTrialExpiredPageVM : LicensePage
    {
        public LicenseTrialExpiredPageVM(LicenseInfo licenseInfo) : base(licenseInfo)
        {
        }

        /// <summary>
        /// Purchase link for the trial-expired page, with a fixed product, period and coupon in the
        /// query.
        /// </summary>
        public override string GetBuyUrl()
        {
            return String.Format(@"https://www.store.example/cart/buy_check?abbr=dtultra&period=0&coupon_code=ultra-lifetime-app", "DTUltra", Uri.EscapeUriString(_licenseInfo.Email));
        }
    }
}
