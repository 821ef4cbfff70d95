/*
 * Provides the localized description for the page shown for a paid licence that has not been
 * checked.
 */
using JalraLia.NET.Common.Localization;

namespace DotNetCommon.License
{
	internal class LicensePaidUncheckedPageVM : LicensePage
	{
		public LicensePaidUncheckedPageVM(LicenseInfo licenseInfo) : base(licenseInfo) { }

		public string Description
		{
			get
			{
				return string.Format(DTLocalization.GetString(6032), "DAEMON Tools Ultra");
			}
		}
	}
}
