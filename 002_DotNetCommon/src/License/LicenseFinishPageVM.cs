/*
 * Supplies the texts of the wizard's final thank-you page and a link to the account's serials
 * page.
 */
using System;
using JalraLia.NET.Common.Localization;

namespace DotNetCommon.License
{
	public class LicenseFinishPageVM : LicensePage
	{
		public LicenseFinishPageVM(LicenseInfo licenseInfo) : base(licenseInfo)
		{
		}
		public string ThankYou
		{
			get
			{
				return string.Format(DTLocalization.GetString(9153), "DAEMON Tools Ultra");
			}
		}
		public string ThankYouDescription
		{
			get
			{
				return string.Format(DTLocalization.GetString(9154), "DAEMON Tools Ultra");
			}
		}
		public string AdditionalInfo
		{
			get
			{
				return DTLocalization.GetString(6018);
			}
		}

		public string VisitAccountLink
		{
			// The e-mail is escaped with Uri.EscapeDataString, so characters such as '@' or '+'
			// are percent-encoded in the query string.
			get { return string.Format("https://www.vendor.example/account/serials?email={0}", Uri.EscapeDataString(_licenseInfo.Email)); }
		}
	}
}
