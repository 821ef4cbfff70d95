using DotNetCommon.License;

namespace ObneVik.License.ViewModel
{
    /// <summary>
    /// The licence wizard pages this program has of its own (LicenseWizardVM.PageFactory); null
    /// leaves the page to the wizard.
    /// </summary>
    internal static class LicensePageFactory
    {
        public static LicensePage CreatePage(LicenseWizardActions action, LicenseInfo licenseInfo)
        {
            switch (action)
            {
                case LicenseWizardActions.WelcomeNotActivatedPage:
                    return new LicenseWelcomeNotActivatedPageVM(licenseInfo);
                case LicenseWizardActions.LicenseTrialExpired:
                    return new LicenseTrialExpiredPageVM(licenseInfo);
                case LicenseWizardActions.LicenseErrorWithOffer:
                    return new OfferPageVM(licenseInfo);
                default:
                    return null;
            }
        }
    }
}
