/*
 * Holds the build's identity as compile-time constants: company and product names, the four-part
 * version and its string form, version numbers for the driver and other components, an allowed
 * certificate subject and hash, the language folder name and partner link parameters. Because
 * every member is const, assemblies that reference them copy the values in when they compile, so a
 * change here reaches them only once they are rebuilt.
 */
using System.Security.Cryptography.X509Certificates;
using System.Windows;

namespace DTEngine
{
	public static class DTVersion
	{
		//general info
		public const string COMPANY_NAME = "Contoso Media Ltd";
		/// <summary>
		/// RegistryHelper.strProgramKey spells out this folder and PRODUCT_NAME as its own literal
		/// path segments rather than using these constants, so renaming either here does not move
		/// the registry path.
		/// </summary>
		public const string COMPANY_FOLDER = "JalraLia";

        public const string PRODUCT_NAME = "DAEMON Tools Ultra";
		public const string PRODUCT_NAME_DRIVER = "DAEMON Tools";

        public const string PRODUCT_ID = "DTUltra";

		/// <summary>
		/// The four parts below are written again as a literal in VERSION_STRING, so a version bump
		/// has to change both places.
		/// </summary>
		public const int VERSION_MAJOR = 7;
		public const int VERSION_MINOR = 1;
		public const int VERSION_RELEASE = 0;
		public const int VERSION_BUILD = 1919;

		/// <summary>
		/// The four numeric constants above joined by dots, in the order major, minor, release,
		/// build.
		/// </summary>
		public const string VERSION_STRING = "7.1.0.1919";
		
		//mount driver info
		public const int VERSION_RELEASE_DRIVER = 0;
		public const int VERSION_DSBUSSERVICE = 1;
		public const string TOOLBAR_VERSION_STRING = "1.1.9";
		public const int DTNET_ACTIVATION = 1;
		//host info
		public const string STR_COPYRIGHT = "© 2013-2025 " + COMPANY_NAME + ".";
		public const int CHECK_SIGN_CS = 0;
		public const string SIGN_HASH = "";

		public const int WIN10_AND_ABOVE_ONLY = 1;

		public const string JALRALIA_ALLOWED_CERTIFICATE_SUBJECT = "AVB JalraLia, SIA";
		public const string JALRALIA_ALLOWED_CERTIFICATE_HASH = "1e03a8088e179cd6bc40344013559aa4de959f97";
		//folder settings
		public const string LANG_FOLDER = "Lang" + "\\";

		//old dt types
		public const int SPTD_MAJOR_VERSION = 1;
		public const int SPTD_MINOR_VERSION = 90;

		public const int SPTD_NEW_MAJOR_VERSION = 2;
		public const int SPTD_NEW_MINOR_VERSION = 13;

		public const int DTULTRA = 1;

		public const string PARTNER_PROGRAM_LINK_PARAMETER_NAME = "";
		public const string PARTNER_PROGRAM_LINK_PARAMETER = "";
		public const string PARTNER_PROGRAM_LINK_PARAMETER_FIRST = "";
		public const string PARTNER_PROGRAM_LINK_PARAMETER_NEXT = "";

		public const int PARTNER_BRIVERIA_BUILD = 0;

    }
}
