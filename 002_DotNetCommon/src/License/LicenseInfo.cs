using JalraLia.NET.Common.Utils;
using EngineLib;

namespace DotNetCommon.License
{
	/// <summary>
	/// The licence state the wizard pages show and change, read from the engine's result of a
	/// licence call (or from its instance record).
	/// </summary>
	public class LicenseInfo
	{
		public TLicenseCheckingResult CheckLicenseResult { get; private set; }
		public string Message { get; private set; }

		public TLicenseType LicenseType { get; private set; }
		public string Serial { get; private set; }
		public string ExistingPaidSerial { get; private set; }
		public string Email { get; private set; }
		public string HardwareId { get; private set; }
		public int TrialDaysLeft { get; private set; }
		public int SubscriptionDaysLeft { get; private set; }
		public bool IsLifetime { get; private set; }
		public bool IsVerified { get; private set; }

		public string OfferHtml { get; private set; }
		public string BuyButtonText { get; private set; }
		public string BuyButtonUrl { get; private set; }
		public string AdditionalLinkText { get; private set; }
		public string AdditionalLinkUrl { get; private set; }

		public void GetLicenseInfo(TCheckingResultInfo info)
		{
			CheckLicenseResult = info.CheckingResult;
			Message = DSUtils.GetStringFromUshortArray(info.Message);
			GetInstanceInfo(info.InstanceInfo);

			OfferHtml = DSUtils.GetStringFromUshortArray(info.Offer.OfferText);
			BuyButtonText = DSUtils.GetStringFromUshortArray(info.Offer.OfferButtonText);
			BuyButtonUrl = DSUtils.GetStringFromUshortArray(info.Offer.OfferLink);
			AdditionalLinkText = DSUtils.GetStringFromUshortArray(info.Offer.AdditionalURLText);
			AdditionalLinkUrl = DSUtils.GetStringFromUshortArray(info.Offer.AdditionalURL);
		}

		/// <summary>
		/// A paid serial read once is kept, so a later trial can offer it again.
		/// </summary>
		public void GetInstanceInfo(TInstanceInfo instance)
		{
			LicenseType = instance.License;
			Serial = DSUtils.GetStringFromUshortArray(instance.Serial);
			if (LicenseType == TLicenseType.ltPaid)
				ExistingPaidSerial = Serial;
			Email = DSUtils.GetStringFromUshortArray(instance.Email);
			HardwareId = DSUtils.GetStringFromUshortArray(instance.HardwareId);
			TrialDaysLeft = instance.TrialDaysLeft;
			SubscriptionDaysLeft = instance.SubscriptionDaysLeft;
			IsLifetime = instance.IsLifetime != 0;
			IsVerified = instance.VerifiedLicense != 0;
		}

		public bool IsCheckActivationClean()
		{
			return CheckLicenseResult == TLicenseCheckingResult.lcrSuccess;
		}

		/// <summary>
		/// The program may run on a free or paid licence, a trial with days left, or a
		/// subscription with days left or for life.
		/// </summary>
		public bool IsLicenseValid()
		{
			switch (LicenseType)
			{
				case TLicenseType.ltFree:
				case TLicenseType.ltPaid:
					return true;
				case TLicenseType.ltTrial:
					return TrialDaysLeft > 0;
				case TLicenseType.ltSubscription:
					return IsLifetime || SubscriptionDaysLeft > 0;
				default:
					return false;
			}
		}
	}
}
