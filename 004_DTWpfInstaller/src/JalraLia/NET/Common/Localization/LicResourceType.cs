namespace JalraLia.NET.Common.Localization
{
    /// <summary>
    /// String ids of the licence pages. Where DTEngine.StringConsts has the same text under a
    /// like name its id is used; the others take ids from 20000 on, which no language library
    /// holds, so they show as their number.
    /// </summary>
    public enum LicResourceType
    {
        Lic_Welcome_Subscription_Expired = 6120,
        Lic_Welcome_Subscription_Expired2 = 6121,
        Lic_Welcome_Trial_Expired = 6456,
        Lic_Welcome_Trial_Expired2 = 6457,
        Buy_DAEMON_Tools_Ultra = 20001,
        WizTrialWarning_LikeProduct = 20002,
        WizTrialWarning_Buy = 20003,
        Lic_Expired_DiscountLink = 20004,
    }
}
