/*
 * Collects the string constants for analytics events, grouped by naming prefix into an account
 * identifier, event categories, actions and labels. Each value is a const, so it is compiled into
 * every calling assembly. A changed value therefore reaches callers only when they are rebuilt.
 */
namespace DotNetCommon.Utils
{
    public static class AnalyticsStrings
    {
        /// <summary>
        /// Identifier of the Google Analytics property that events go to.
        /// </summary>
        public const string ANALYTICS_ID_GOOGLE_ANALYTICS_ACCOUNT = "UA-XXXXXXXX-X";

        /// <summary>
        /// Category values are passed verbatim, so casing such as "Application" versus "install" is
        /// part of what gets reported.
        /// </summary>
        public const string ANALYTICS_CATEGORY_APP = "Application";
        public const string ANALYTICS_CATEGORY_GUI = "GUI";
        public const string ANALYTICS_CATEGORY_OPTION_CHANGES = "OptionChanges";
        public const string ANALYTICS_CATEGORY_OFFERS = "partnerOffers";
        public const string ANALYTICS_CATEGORY_INSTALL = "install";
        public const string ANALYTICS_CATEGORY_REINSTALL = "reinstall";
        public const string ANALYTICS_CATEGORY_UPDATE = "update";
        public const string ANALYTICS_CATEGORY_UNINSTALL = "uninstall";

        public const string ANALYTICS_CAT_CATCH = "Catch";

        /// <summary>
        /// In a Google Analytics event, an action is paired with a category and optionally a label
        /// from the groups below.
        /// </summary>
        public const string ANALYTICS_ACT_WIZARDS = "Wizards";
        public const string ANALYTICS_ACT_WAY = "MountWay";
        public const string ANALYTICS_ACT_TYPE = "MountType";
        public const string ANALYTICS_ACT_SOURCE = "MountSource";
        public const string ANALYTICS_ACT_IMAGE_TYPE = "ImageType";
        public const string ANALYTICS_ACT_THEME = "Theme";

        /// <summary>
        /// Actions for option toggles, taken from their values: allowing statistics and catching
        /// devices.
        /// </summary>
        public const string ANALYTICS_ACT_ALLOW_STAT = "AllowStat";
        public const string ANALYTICS_ACT_CATCH_DEVICES = "CatchDevices";

        /// <summary>
        /// Actions for send and browse operations, plus a device count.
        /// </summary>
        public const string ANALYTICS_ACT_SEND = "Send";
        public const string ANALYTICS_ACT_BROWSE = "Browse";
        public const string ANALYTICS_ACT_SEND_FILE = "SendFile";
        public const string ANALYTICS_ACT_SEND_FOLDER = "SendFolder";
        public const string ANALYTICS_ACT_DEVICE_COUNT = "DeviceCount";

        /// <summary>
        /// Uses lower camel case, like the offers category.
        /// </summary>
        public const string ANALYTICS_ACT_OFFER_SHOWN = "offerShown";

        /// <summary>
        /// Actions for a failed download and a failed run.
        /// </summary>
        public const string ANALYTICS_ACT_INNER_DOWNLOAD_FAILED = "innerDownloadFailed";
        public const string ANALYTICS_ACT_INNER_RUN_FAILED = "innerRunFailed";

        /// <summary>
        /// Second group of actions under the ACTION_ prefix; both ACT_ and ACTION_ hold action
        /// values.
        /// </summary>
        public const string ANALYTICS_ACTION_MANUAL_CONFIGURATION = "ManualConfiguration";
        public const string ANALYTICS_ACTION_EULA = "EULA";
        public const string ANALYTICS_ACTION_STARTED = "Started";
        public const string ANALYTICS_ACTION_FINISHED = "Finished";
        public const string ANALYTICS_ACTION_CANCELED = "Canceled";
        public const string ANALYTICS_ACTION_CONFIGURED = "Configured";
        public const string ANALYTICS_ACTION_DISABLE_COMPONENT = "disableComponent";
        public const string ANALYTICS_ACTION_ENABLE_COMPONENT = "enableComponent";
        public const string ANALYTICS_ACTION_REBOOT_REQUIRED = "rebootRequired";
        public const string ANALYTICS_ACTION_SYSTEM_TYPE = "systemType";

        /// <summary>
        /// These names carry no category, action or label part.
        /// </summary>
        public const string ANALYTICS_ACTION_QUICK_ACCESS = "QuickAccess";
        public const string ANALYTICS_ACTION_DEVICE_PANEL = "DevicePanel";
        public const string ANALYTICS_UNLOCK = "Unlock";
        public const string ANALYTICS_TRY = "Try";

        /// <summary>
        /// Label values are the optional third part of an event.
        /// </summary>
        public const string ANALYTICS_LABEL_STAT = "statistic";
        public const string ANALYTICS_LABEL_SHORTCUT = "shortcut";
        public const string ANALYTICS_LABEL_ASSOC_ARCHIVES = "archives";
        public const string ANALYTICS_LABEL_ASSOC_IMAGES = "images";
        public const string ANALYTICS_LABEL_ASSOC_HDD = "vhd";
        public const string ANALYTICS_LABEL_SCROLL_SHOWN = "ScrollShown";

        public const string ANALYTICS_LABEL_X64 = "x64";
        public const string ANALYTICS_LABEL_X86 = "x86";

        /// <summary>
        /// These constants have no ANALYTICS_ prefix and are referenced by these bare names.
        /// </summary>
        public const string CATCH_BACKUP = "CatchBackup";

        public const string CREATION_STARTED = "CreationStarted";
        public const string SOURCE = "Source";
        public const string CREATION_FINISHED = "CreationFinished";
    }
}
