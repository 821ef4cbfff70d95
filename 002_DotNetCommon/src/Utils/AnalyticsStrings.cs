/*
 * Holds the string constants used as the category, action and label fields of analytics events,
 * together with the tracking account identifier. The prefix shows each value's role: CATEGORY and
 * CAT values name the event group, ACT and ACTION values the action, and LABEL values the label.
 * The constants at the end carry no such prefix. Because these are const, their values are
 * compiled into every calling assembly, so changing one means rebuilding those callers.
 */
namespace DotNetCommon.Utils
{
    /// <summary>
    /// Google analytics's strings.
    /// </summary>
    public static class AnalyticsStrings
    {
        /// <summary>
        /// This is not an event field; it identifies the analytics account that receives the
        /// events.
        /// </summary>
        public const string ANALYTICS_ID_GOOGLE_ANALYTICS_ACCOUNT = "UA-00000000-0";

        /// <summary>
        /// Casing differs between groups (Application versus install), so each value must be used
        /// exactly as written and not normalized.
        /// </summary>
        public const string ANALYTICS_CATEGORY_APP = "Application";
        public const string ANALYTICS_CATEGORY_GUI = "GUI";
        public const string ANALYTICS_CATEGORY_OPTION_CHANGES = "OptionChanges";
        public const string ANALYTICS_CATEGORY_OFFERS = "partnerOffers";
        public const string ANALYTICS_CATEGORY_INSTALL = "install";
        public const string ANALYTICS_CATEGORY_REINSTALL = "reinstall";
        public const string ANALYTICS_CATEGORY_UPDATE = "update";
        public const string ANALYTICS_CATEGORY_UNINSTALL = "uninstall";
        /// <summary>
        /// ANALYTICS_CAT_CATCH uses the short CAT prefix but is a category like the ones above.
        /// </summary>
        public const string ANALYTICS_CAT_CATCH = "Catch";
        /// <summary>
        /// Both the ACT_ and the ACTION_ prefixes mark action strings, and the two spellings sit
        /// side by side.
        /// </summary>
        public const string ANALYTICS_ACT_WIZARDS = "Wizards";
        public const string ANALYTICS_ACT_WAY = "MountWay";
        public const string ANALYTICS_ACT_TYPE = "MountType";
        public const string ANALYTICS_ACT_SOURCE = "MountSource";
        public const string ANALYTICS_ACT_IMAGE_TYPE = "ImageType";
        public const string ANALYTICS_ACT_THEME = "Theme";
        public const string ANALYTICS_ACT_ALLOW_STAT = "AllowStat";
        public const string ANALYTICS_ACT_CATCH_DEVICES = "CatchDevices";
        public const string ANALYTICS_ACT_SEND = "Send";
        public const string ANALYTICS_ACT_BROWSE = "Browse";
        public const string ANALYTICS_ACT_SEND_FILE = "SendFile";
        public const string ANALYTICS_ACT_SEND_FOLDER = "SendFolder";
        public const string ANALYTICS_ACT_DEVICE_COUNT = "DeviceCount";
        public const string ANALYTICS_ACT_OFFER_SHOWN = "offerShown";
        public const string ANALYTICS_ACT_INNER_DOWNLOAD_FAILED = "innerDownloadFailed";
        public const string ANALYTICS_ACT_INNER_RUN_FAILED = "innerRunFailed";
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
        public const string ANALYTICS_ACTION_QUICK_ACCESS = "QuickAccess";
        public const string ANALYTICS_ACTION_DEVICE_PANEL = "DevicePanel";

        /// <summary>
        /// ANALYTICS_UNLOCK and ANALYTICS_TRY carry no category, action or label prefix.
        /// </summary>
        public const string ANALYTICS_UNLOCK = "Unlock";
        public const string ANALYTICS_TRY = "Try";
        public const string ANALYTICS_LABEL_STAT = "statistic";
        public const string ANALYTICS_LABEL_SHORTCUT = "shortcut";
        public const string ANALYTICS_LABEL_ASSOC_ARCHIVES = "archives";
        public const string ANALYTICS_LABEL_ASSOC_IMAGES = "images";
        public const string ANALYTICS_LABEL_ASSOC_HDD = "vhd";

        public const string ANALYTICS_LABEL_SCROLL_SHOWN = "ScrollShown";

        public const string ANALYTICS_LABEL_X64 = "x64";
        public const string ANALYTICS_LABEL_X86 = "x86";

        /// <summary>
        /// These four constants drop the ANALYTICS_ prefix. SOURCE is easy to confuse with
        /// ANALYTICS_ACT_SOURCE, which holds a different string.
        /// </summary>
        public const string CATCH_BACKUP = "CatchBackup";
        public const string CREATION_STARTED = "CreationStarted";
        public const string SOURCE = "Source";
        public const string CREATION_FINISHED = "CreationFinished";
    }
}
