using System;

using JalraLia.NET.Common.Localization;


namespace DotNetCommon.License
{
    public class LicenseTrialExpiredPageVM : LicensePage
    {
        public LicenseTrialExpiredPageVM(LicenseInfo licenseInfo) : base(licenseInfo)
        {
        }

        /// <summary>
        /// Purchase link for the trial-expired page, with a fixed period and coupon and the licence
        /// e-mail in the query.
        /// </summary>
        public override string GetBuyUrl()
        {
            return String.Format(@"https://www.store.example/cart/buy_check?abbr={0}&period=0&coupon_code=ultra-lifetime-app&email={1}", "DTUltra", Uri.EscapeUriString(_licenseInfo.Email));
        }
    }
}
