using System.ComponentModel;

namespace DotNetCommon.License
{
    /// <summary>
    /// Actions on license wizard pages, the second being starting actions.
    /// </summary>
    public enum LicenseWizardActions
	{
		/// <summary>
		/// Values are explicit and may be compared or stored, so they must not be renumbered.
		/// </summary>
		Info = 0,
		//Paid:
		LicensePaidUnchecked = 1,
		//Trial
		LicenseTrialUnchecked = 2,
		//Error
		LicenseErrorWithOffer = 3,
		LicenseTrialWarning = 4,
		LicenseTrialExpired = 5,
		LicenseSubscriptionExpired = 6, 
		LicenseTryExpired = 7,

		//Final:
		WelcomeNotActivatedPage = 8,
		WelcomeTrialPage = 9,

		EnterSerial = 10, 
		EnterEMail = 11,
		RegisterSubscriptionEMail = 12,
		Finish = 13, 

		UpdateAvailable = 14,
		NewUserOrSubscription = 15,
		ConfirmSubscriptionUser = 16,

		/// <summary>
		/// Close and Back are navigation actions rather than pages.
		/// </summary>
		Close = 17,
		Back = 18
	}
}
