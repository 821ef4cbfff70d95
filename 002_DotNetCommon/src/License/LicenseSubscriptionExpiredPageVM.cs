/*
 * Supplies the text and purchase link for the page shown when a trial or subscription has ended.
 * One global integer setting, read per instance, picks the wording: nonzero selects
 * subscription-expired text and an empty link name, zero selects trial-expired text and a buy-link
 * label.
 */
using System;

using JalraLia.NET.Common.Localization;

namespace DotNetCommon.License
{
    class LicenseSubscriptionExpiredPageVM : LicensePage
    {
        /// <summary>
        /// Convert.ToBoolean maps 0 to false and any other value, such as 1 or -1, to true; the
        /// setting is read when the object is built, so later changes to it are not seen here.
        /// </summary>
        bool _isDTNetActivation = Convert.ToBoolean(BaseApp.settings.GetIntGlobal("LSActivation", "Ini", 0));

        public LicenseSubscriptionExpiredPageVM(LicenseInfo licenseInfo) : base(licenseInfo)
        {
        }

        public bool IsDTNetActivation { get { return _isDTNetActivation; } }

        public string EnjoyedTrial
        { 
            get 
            { 
                if (IsDTNetActivation)
                    return String.Format(DTLocalization.GetString((int)LicResourceType.Lic_Welcome_Subscription_Expired), "DAEMON Tools Ultra");

               return String.Format(DTLocalization.GetString((int)LicResourceType.Lic_Welcome_Trial_Expired), "DAEMON Tools Ultra");
            } 
        }

        public string BuyToContinue
        {
            get
            { 
                if (IsDTNetActivation)
                    return DTLocalization.GetString((int)LicResourceType.Lic_Welcome_Subscription_Expired2);

                return DTLocalization.GetString((int)LicResourceType.Lic_Welcome_Trial_Expired2);
            }
        }

        public override string GetBuyUrl()
        {
            // The licence e-mail is URI-escaped before it goes into the query string.
            return String.Format(@"https://www.store.example/cart/buy_check?abbr={0}&email={1}", "DTUltra", Uri.EscapeUriString(_licenseInfo.Email));
        }


        public string LinkName 
        {
            get
            {
                if (IsDTNetActivation)
                    return "";

                return DTLocalization.GetString((int)LicResourceType.Buy_DAEMON_Tools_Ultra);
            }
        }

        public bool IsLongTrialExpired { get { return false; } }

    }
}
