/*
 * Declares one static class, StringConsts, that holds only public int constants and no methods,
 * state or logic. Each member is a compile-time constant, so C# copies its number into every
 * assembly that uses it, and a value changed here only reaches a caller after that caller is
 * rebuilt. The constants are grouped by name prefix (IDS_, STRING_, STR_, MANAGER_, MANAGE_,
 * DAEMON_ERROR_, STRING_SETUP_, MSWIDGET_) into loose numeric ranges. Neither the prefix nor the
 * position in the file fixes the value: the listing jumps between ranges, and similar names often
 * carry different numbers, so a constant has to be taken by its name unless a fixed offset is
 * shown for its group.
 */
using System;

namespace DTEngine
{
    /// <summary>
    /// Being static, the class cannot be instantiated or inherited, and every member is reached as
    /// StringConsts.NAME. Because the members are const rather than static readonly, they can
    /// appear in switch case labels and attribute arguments, and their values are substituted at
    /// each use site during compilation.
    /// </summary>
    public static class StringConsts
    {
        #region constants

        /// <summary>
        /// The four values 7000 to 7003 form one contiguous run, so IDS_LCID + 3 equals
        /// IDS_LANGUAGE_ID; no other constant in the class falls between 7004 and 7501.
        /// </summary>
        public const int IDS_LCID = 7000;
        public const int IDS_LANGUAGE = 7001;
        public const int IDS_LANGUAGE_NATIVE = 7002;
        public const int IDS_LANGUAGE_ID = 7003;

        /// <summary>
        /// The IDS_SERVER_ constants sit in the 7500s but are not contiguous: this group holds
        /// 7502, 7504 and 7505, the next group resumes at 7506, and no constant in the class takes
        /// 7503.
        /// </summary>
        public const int IDS_SERVER_ACCOUNT_REG_ERROR = 7502;
        public const int IDS_SERVER_UPDATE_RAN_OUT = 7504;
        public const int IDS_SERVER_NEW_VERSION_UPDATE_RAN_OUT = 7505;

        /// <summary>
        /// This run takes 7506, 7509, 7511, 7512 and then 7519 through 7524 without gaps; its last
        /// member, IDS_USB_IS_IN_USE_FORMAT_ANYWAY, shares the 75xx range even though its name
        /// lacks the IDS_SERVER_ prefix.
        /// </summary>
        public const int IDS_SERVER_INVALID_SERIAL = 7506;
        public const int IDS_SERVER_BLOCKED_LICENSE = 7509;
        public const int IDS_SERVER_OTHER_SYSTEM_ID_ACTIVATION = 7511;
        public const int IDS_SERVER_ALL_INSTANCES_USED = 7512;
        public const int IDS_SERVER_MAINTENANCE = 7519;
        public const int IDS_SERVER_ACTIVATION_LIMIT = 7520;
        public const int IDS_SERVER_ACCOUNT_ACTIVATION_MSG = 7521;
        public const int IDS_SERVER_NEW_VERSION_UPDATE_MINOR = 7522;
        public const int IDS_SERVER_CHINESE_LICENSE = 7523;
        public const int IDS_USB_IS_IN_USE_FORMAT_ANYWAY = 7524;

        // Daemon Tools errors
        public const int DAEMON_ERROR_INVALID_IMAGE_TYPE = 1000;
        /// <summary>
        /// Under the existing heading the values cluster by hundreds: 1000 to 1003, 1200 and 1201,
        /// 1300 to 1317, 1400, and 1500 to 1515. These are only the low-range DAEMON_ERROR_
        /// constants; DAEMON_ERROR_REBOOT_REQUIRED and DAEMON_ERROR_REBOOT_PENDING further down use
        /// 64050 and 64063, so the prefix alone does not place a value in the 1000s.
        /// </summary>
        public const int DAEMON_ERROR_IMAGE_NOT_ACCESSIBLE = 1001;
        public const int DAEMON_ERROR_PATH_TOO_LONG = 1002;
        public const int DAEMON_ERROR_FILE_NOT_ACCESSIBLE = 1003;
        public const int DAEMON_ERROR_INVALID_IMAGE_FILE = 1200;
        public const int DAEMON_ERROR_NO_DATA_IN_FILE = 1201;
        public const int DAEMON_ERROR_SUB_FILE_NOT_ACCESSIBLE = 1300;
        public const int DAEMON_ERROR_SUB_FILE_READ_ERROR = 1310;
        public const int DAEMON_ERROR_WRONG_IMAGE_SIZES = 1312;
        public const int DAEMON_ERROR_INVALID_CCD_FILE = 1313;
        public const int DAEMON_ERROR_BAD_SYNC_IN_TRACK = 1316;
        public const int DAEMON_ERROR_SUBTRACK_MISMATCH = 1317;
        public const int DAEMON_ERROR_INVALID_BWT_FILE = 1400;
        public const int DAEMON_ERROR_ADD_ADAPTER = 1500;
        public const int DAEMON_ERROR_REMOVE_ADAPTER = 1501;
        public const int DAEMON_ERROR_INSUFFICIENT_PRIVILEGES = 1505;
        public const int DAEMON_ERROR_OPERATION_VETO_7 = 1512;
        public const int DAEMON_ERROR_INVALID_PASSWORD = 1515;
        /// <summary>
        /// MANAGER_ERROR_ constants run contiguously from 64003 to 64010, so MANAGER_ERROR_MOUNT +
        /// 7 is MANAGER_ERROR_TOO_LONG_PARAM. The MANAGER_MSG_ constants that follow start at 64015
        /// and are sparse (64015, 64016, 64023, 64025, 64028 and so on), so no offset arithmetic
        /// works across them.
        /// </summary>
        public const int MANAGER_ERROR_MOUNT = 64003;
        public const int MANAGER_ERROR_UNMOUNT = 64004;
        public const int MANAGER_ERROR_REGISTRY = 64005;
        public const int MANAGER_ERROR_INVALID_PARM = 64006;
        public const int MANAGER_ERROR_SWITCH_SYNTAX = 64007;
        public const int MANAGER_ERROR_INVALID_SWITCH = 64008;
        public const int MANAGER_ERROR_NO_SECOND_QUOTE = 64009;
        public const int MANAGER_ERROR_TOO_LONG_PARAM = 64010;
        public const int MANAGER_MSG_SELECT_IMAGE = 64015;
        public const int MANAGER_MSG_DEVICE = 64016;
        public const int MANAGER_MSG_MOUNT_VIRTUAL_CDROM = 64023;
        public const int MANAGER_MSG_MOUNT_IMAGE = 64025;
        public const int MANAGER_MSG_UNMOUNT_IMAGE = 64028;
        public const int MANAGER_MSG_AUTOSTART = 64031;
        public const int MANAGER_MSG_HELP = 64033;
        public const int MANAGER_MSG_ABOUT = 64037;
        public const int MANAGER_MSG_ALL_IMAGES = 64039;
        public const int MANAGER_MSG_UNMOUNT_ALL = 64041;
        /// <summary>
        /// These two carry the DAEMON_ERROR_ prefix yet use values in the MANAGER_ 64000 range,
        /// 64050 and 64063, interleaved with MANAGER_MSG_UNMOUNT_ALL at 64041 and
        /// MANAGER_MSG_CHECK_UPDATES at 64067. They are not part of the 1000 to 1515 clusters, so a
        /// test such as value &lt; 2000 would not recognise them.
        /// </summary>
        public const int DAEMON_ERROR_REBOOT_REQUIRED = 64050;
        public const int DAEMON_ERROR_REBOOT_PENDING = 64063;
        public const int MANAGER_MSG_CHECK_UPDATES = 64067;
        /// <summary>
        /// MANAGER_MSG_CUE_IMAGES through MANAGER_MSG_ISZ_IMAGES are contiguous from 64500 to
        /// 64511. The *_IMAGES family continues at 64518 and 64519, at 64589 to 64592 and 64596 to
        /// 64599, and far outside this range at 6198 (HC), 6406 (DAA), 6573 (RAW) and 6663 (UIF),
        /// while the 7Z and RAR entries use the STR_ prefix at 6182 and 6147. A loop over one
        /// numeric range therefore cannot collect all of them.
        /// </summary>
        public const int MANAGER_MSG_CUE_IMAGES = 64500;
        public const int MANAGER_MSG_ISO_IMAGES = 64501;
        public const int MANAGER_MSG_CCD_IMAGES = 64502;
        public const int MANAGER_MSG_BWT_IMAGES = 64503;
        public const int MANAGER_MSG_DJ_IMAGES = 64504;
        public const int MANAGER_MSG_MDS_IMAGES = 64505;
        public const int MANAGER_MSG_SD2_IMAGES = 64506;
        public const int MANAGER_MSG_CDR_IMAGES = 64507;
        public const int MANAGER_MSG_NERO_IMAGES = 64508;
        public const int MANAGER_MSG_INSTANTCD_IMAGES = 64509;
        public const int MANAGER_MSG_BLINDWRITE5_IMAGES = 64510;
        public const int MANAGER_MSG_ISZ_IMAGES = 64511;
        /// <summary>
        /// These three interrupt the image-format run at 64514, 64516 and 64517; no constant takes
        /// 64512, 64513 or 64515, and the *_IMAGES names resume at 64518 and 64519 with MDX and
        /// IMG.
        /// </summary>
        public const int MANAGER_INSTALLATION_NAME = 64514;
        public const int MANAGER_UNAPPROVED = 64516;
        public const int MANAGER_REGISTRATION = 64517;
        public const int MANAGER_MSG_MDX_IMAGES = 64518;
        public const int MANAGER_MSG_IMG_IMAGES = 64519;
        /// <summary>
        /// The drive-count constants encode the count as an offset from 65000: MANAGER_MSG_1_DRIVE
        /// is 65001 and MANAGER_MSG_8_DRIVES is 65008, so a count of 3 gives 65000 + 3 = 65003 =
        /// MANAGER_MSG_3_DRIVES, while MANAGER_MSG_DISABLE_DRIVES holds the zero position 65000.
        /// The run stops at 8, so a count above 8 would land on a value this class does not name.
        /// </summary>
        public const int MANAGER_MSG_DISABLE_DRIVES = 65000;
        public const int MANAGER_MSG_1_DRIVE = 65001;
        public const int MANAGER_MSG_2_DRIVES = 65002;
        public const int MANAGER_MSG_3_DRIVES = 65003;
        public const int MANAGER_MSG_4_DRIVES = 65004;
        public const int MANAGER_MSG_5_DRIVES = 65005;
        public const int MANAGER_MSG_6_DRIVES = 65006;
        public const int MANAGER_MSG_7_DRIVES = 65007;
        public const int MANAGER_MSG_8_DRIVES = 65008;
        /// <summary>
        /// The listing drops back here from 65008 to 64520, so file order is not value order.
        /// MANAGE_DIALOG_MANAGE to MANAGE_DIALOG_REMOVE_FILE are contiguous from 64520 to 64531,
        /// then 64532 and 64533 are skipped before MANAGER_SEND_REQUEST at 64534.
        /// </summary>
        public const int MANAGE_DIALOG_MANAGE = 64520;
        public const int MANAGE_DIALOG_MOUNT = 64521;
        public const int MANAGE_DIALOG_PROPERTIES = 64522;
        public const int MANAGE_DIALOG_LOAD = 64523;
        public const int MANAGE_DIALOG_EJECT = 64524;
        public const int MANAGE_DIALOG_UNMOUNT = 64525;
        public const int MANAGE_DIALOG_CLOSE = 64526;
        public const int MANAGE_DIALOG_ADD_FILE = 64527;
        public const int MANAGE_DIALOG_USER_IMAGES = 64528;
        public const int MANAGE_DIALOG_RECENTLY_IMAGES = 64529;
        public const int MANAGE_DIALOG_FILENAME = 64530;
        public const int MANAGE_DIALOG_REMOVE_FILE = 64531;
        public const int MANAGER_SEND_REQUEST = 64534;
        public const int MANAGER_MSG_WEB_RESOURCES = 64535;
        public const int MANAGER_MSG_SEND_FEEDBACK = 64536;
        /// <summary>
        /// The 645xx sequence skips 64537 and 64538 here; MANAGER_FORUM at 64539 through
        /// MANAGE_DIALOG_DEVICES at 64546 are contiguous, and the next value jumps to 64549.
        /// </summary>
        public const int MANAGER_FORUM = 64539;
        public const int MANAGER_MSG_INTERNAL_ERROR = 64540;
        public const int MANAGER_DAEMON_SEARCH = 64541;
        public const int MANAGE_DIALOG_BURN_WITH_ASTRO = 64542;
        public const int MANAGE_DIALOG_NO_ASTRO_INSTALLED = 64543;
        public const int MANAGE_DELETE_IMG_FILES = 64544;
        public const int MANAGE_DIALOG_FIND_TARGET = 64545;
        public const int MANAGE_DIALOG_DEVICES = 64546;
        public const int MANAGER_MSG_WEB_SEARCH = 64549;
        public const int MANAGER_MSG_LOCAL_SEARCH = 64550;
        public const int MANAGER_MSG_CLEAR_HISTORY = 64551;
        public const int MANAGER_MSG_CLEAR_HISTORY_CONF = 64552;
        /// <summary>
        /// Four IDS_ constants sit inside the MANAGER_/MANAGE_ range at 64553 to 64556, between
        /// 64552 and 64557, so the IDS_ prefix does not confine a value to the low or 8000 ranges.
        /// IDS_LOCAL_DISK here is 64556 and IDS_LOCAL_DISCK is a separate constant at 9043.
        /// </summary>
        public const int IDS_DVD_DRIVE = 64553;
        public const int IDS_NETWORK_DISK = 64554;
        public const int IDS_RAM_DISK = 64555;
        public const int IDS_LOCAL_DISK = 64556;
        /// <summary>
        /// MANAGE_SEARCH_START through MANAGE_SEARCH_FOR run from 64557 to 64562 in steps of one;
        /// the lookup constants start at 64566 after a jump of four.
        /// </summary>
        public const int MANAGE_SEARCH_START = 64557;
        public const int MANAGE_SEARCH_STOP = 64558;
        public const int MANAGE_SEARCH_ADD = 64559;
        public const int MANAGE_SEARCH_REMOVE = 64560;
        public const int MANAGE_SEARCH_CLEAR_ASK = 64561;
        public const int MANAGE_SEARCH_FOR = 64562;
        public const int MANAGER_MSG_LOOKUP = 64566;
        public const int MANAGER_MSG_CLOSE_LOOKUP = 64567;
        public const int MANAGER_MSG_LOOKUP_NEXT = 64568;
        public const int MANAGER_MSG_LOOKUP_PREV = 64569;
        public const int MANAGER_MSG_SHOW_BY_DBLCLCK = 64570;
        public const int MANAGE_FILES_OF_TYPE = 64571;
        /// <summary>
        /// The hotkey constants are not evenly spaced: 64572, then 64574, then 64576 to 64582, with
        /// 64573 and 64575 skipped, so MANAGE_HK_SETTINGS + 1 is not another MANAGE_HK_ constant.
        /// </summary>
        public const int MANAGE_HK_SETTINGS = 64572;
        public const int MANAGE_HK_DAEMON_GROUP = 64574;
        public const int MANAGE_HK_SH_MND = 64576;
        public const int MANAGE_HK_UNMOUNTALL = 64577;
        public const int MANAGE_HK_MOUNTTOFIRST = 64578;
        public const int MANAGE_HK_SAMEHOTKEYS = 64579;
        public const int MANAGE_HK_CANNOTSETHOTKEYS1 = 64580;
        public const int MANAGE_HK_CANNOTSETHOTKEYS2 = 64581;
        public const int MANAGE_HOTKEY_ITEM = 64582;
        /// <summary>
        /// Another IDS_ group sits inside the 645xx range at 64585 to 64588, three above
        /// MANAGE_HOTKEY_ITEM at 64582.
        /// </summary>
        public const int IDS_NETWORK_PLACES = 64585;
        public const int IDS_BROWSING = 64586;
        public const int IDS_WEB_NEWS = 64587;
        public const int IDS_CHANGE_VIEW = 64588;
        public const int MANAGER_MSG_APE_IMAGES = 64589;
        public const int MANAGER_MSG_VHD_IMAGES = 64590;
        public const int MANAGER_MSG_TC_IMAGES = 64591;
        public const int MANAGER_MSG_VMDK_IMAGES = 64592;
        /// <summary>
        /// These three have neither a MANAGER_ nor a MANAGE_ prefix but take 64593 to 64595,
        /// directly between MANAGER_MSG_VMDK_IMAGES at 64592 and MANAGER_MSG_ZIP_IMAGES at 64596.
        /// </summary>
        public const int UNSUPPORTED_VMDK = 64593;
        public const int UNSUPPORTED_VMDK_SNAPSHOTS = 64594;
        public const int UNSUPPORTED_VMDK_READONLY_FILES = 64595;
        public const int MANAGER_MSG_ZIP_IMAGES = 64596;
        public const int MANAGER_MSG_VDI_IMAGES = 64597;
        public const int MANAGER_MSG_WIM_IMAGES = 64598;
        public const int MANAGER_MSG_TOAST_IMAGES = 64599;

        /// <summary>
        /// From here the values drop into the low hundreds. 130 to 133 are contiguous, the next
        /// group uses 205 and 207, and the one after that 163 to 170, so the file groups these by
        /// name, not by ascending value.
        /// </summary>
        public const int IDS_TRAY_APP_TITLE = 130;
        public const int IDS_ON = 131;
        public const int IDS_OFF = 132;
        public const int IDS_VIRTUAL_DEVICES = 133;

        public const int IDS_START_MANAGEMENT = 205;
        public const int IDS_EXIT = 207;

        /// <summary>
        /// Only 163, 165, 167, 168 and 170 are used in this group, and no constant in the class
        /// takes 164, 166 or 169, so these cannot be walked with a fixed step.
        /// </summary>
        public const int IDS_ADD_VIRTUAL_DRIVE = 163;
        public const int IDS_UNMOUNT_ALL = 165;
        public const int IDS_EMULATION = 167;
        public const int IDS_EMULATION_ALL_ON = 168;
        public const int IDS_EMULATION_ALL_OFF = 170;

        /// <summary>
        /// This group is listed out of value order: 180, 159, 253, 254, 139, 215 and 236. Only
        /// IDS_TRAY_LOAD and IDS_TRAY_EJECT, at 253 and 254, are adjacent; the rest have to be
        /// taken by name.
        /// </summary>
        public const int IDS_OPTIONS = 180;
        /// <summary>
        /// IDS_DRIVE_EMPTY (159) and STRING_DRIVE_EMPTY (4129) are different constants despite the
        /// shared wording, and IDS_EMPTY_DRIVE at 9298 is a third.
        /// </summary>
        public const int IDS_DRIVE_EMPTY = 159;
        public const int IDS_TRAY_LOAD = 253;
        public const int IDS_TRAY_EJECT = 254;
        public const int IDS_REMOVE_DRIVE = 139;
        public const int IDS_ERROR_DRIVER_UNKNOWN = 215;
        public const int IDS_ACTION_UMNOUNTING_ALL = 236;

        /// <summary>
        /// The help entries are 196, 198 and 203; IDS_HELP_ABOUT at 203 is distinct from IDS_ABOUT
        /// at 9263 and MANAGER_MSG_ABOUT at 64037.
        /// </summary>
        public const int IDS_HELP_MANUAL = 196;
        public const int IDS_HELP_HOMEPAGE = 198;
        public const int IDS_HELP_ABOUT = 203;

        
        /// <summary>
        /// 233, 234 and 235 are contiguous and sit just below IDS_ACTION_UMNOUNTING_ALL at 236,
        /// which is declared earlier in the file.
        /// </summary>
        public const int IDS_NOT_SET = 233;
        public const int IDS_AUTOSTART = 234;
        public const int IDS_IMAGE_IN_USE_CHECK = 235;

        /// <summary>
        /// MENU and HINT constants interleave by value: MENU_PROPERTIES 308 and MENU_MOUNT 309,
        /// then HINT_PROPERTIES 311, HINT_MOUNT 312 and HINT_UNMOUNT 313, and MENU_PARAMETERS 314
        /// beside HINT_PARAMETERS 315, so no single offset turns a MENU constant into its HINT. No
        /// constant takes 310.
        /// </summary>
        public const int IDS_MENU_PROPERTIES = 308;
        public const int IDS_MENU_MOUNT = 309;

        public const int IDS_HINT_PROPERTIES = 311;
        public const int IDS_HINT_MOUNT = 312;
        public const int IDS_HINT_UNMOUNT = 313;
        public const int IDS_MENU_PARAMETERS = 314;
        public const int IDS_HINT_PARAMETERS = 315;

        /// <summary>
        /// Two unrelated values are grouped here; 217 falls between IDS_ERROR_DRIVER_UNKNOWN at 215
        /// and IDS_NOT_SET at 233, and 251 sits just below IDS_TRAY_LOAD at 253, all listed far
        /// apart in the file.
        /// </summary>
        public const int IDS_FILTER_OPEN_IMAGE_ALL = 217;
        public const int IDS_APPLYING_NEW_SETTINGS = 251;

        /// <summary>
        /// The three menu items 509 to 511 pair with the three hints 512 to 514 in the same order,
        /// so each hint is its menu value plus 3: MOUNT is 510, and 510 + 3 = 513 is
        /// IDS_SHELLEXTIMAGE_HINT_MOUNT. The later shell menu constants at 6009, 6010 and 6259 fall
        /// outside this pattern.
        /// </summary>
        public const int IDS_SHELLEXTIMAGE_MENU_MANAGE = 509;
        public const int IDS_SHELLEXTIMAGE_MENU_MOUNT = 510;
        public const int IDS_SHELLEXTIMAGE_MENU_BURN = 511;

        public const int IDS_SHELLEXTIMAGE_HINT_MANAGE = 512;
        public const int IDS_SHELLEXTIMAGE_HINT_MOUNT = 513;
        public const int IDS_SHELLEXTIMAGE_HINT_BURN = 514;

        /// <summary>
        /// 516 to 519 continue from 514 after skipping 515. IDS_ADD_DEVICE_AND_MOUNT at 516 is
        /// separate from IDS_ADD_VIRTUAL_DEVICE_AND_MOUNT at 4308 and
        /// STRING_ADD_VIRTUAL_DRIVE_AND_MOUNT at 4969.
        /// </summary>
        public const int IDS_ADD_DEVICE_AND_MOUNT = 516;
        public const int IDS_HINT_ADD_DEVICE_AND_MOUNT = 517;
        public const int IDS_ERROR_SHOWING_IMAGE_CATALOG = 518;
        public const int IDS_ADD_TO_IMAGE_CATALOG = 519;

        /// <summary>
        /// IDS_ERROR_FILE_EXIST is 520; STRING_FILE_EXIST at 4389 and STRING_FILE_ALREADY_PRESENT
        /// at 4313 are other constants with near wording.
        /// </summary>
        public const int IDS_ERROR_FILE_EXIST = 520;

        /// <summary>
        /// 521 to 533 follow in steps of one except for 529, which no constant takes.
        /// IDS_CHECK_FOR_UPDATES at 532 is unrelated by value to MANAGER_MSG_CHECK_UPDATES at 64067
        /// and STR_5228_CHECK_FOR_UPDATE at 5228.
        /// </summary>
        public const int IDS_CANNOT_GET_SPEEDS = 521;
        public const int IDS_ROOT = 522;
        public const int IDS_WAIT_ADDING_FILES = 523;
        public const int IDS_INCORRECT_SYMBOLS = 524;
        public const int IDS_ITEM_EXIST = 525;
        public const int IDS_ASK_DELETE_ITEMS = 526;
        public const int IDS_ASK_DELETE_ITEM = 527;
        public const int IDS_ASK_DELETE_SERVER = 528;
        public const int IDS_ITEM_NAME_EXIST = 530;
        public const int IDS_UNABLE_ADD_BIG_FILE = 531;
        public const int IDS_CHECK_FOR_UPDATES = 532;
        public const int IDS_INCORRECT_SYMBOLS_IMAGE_FILE_NAME = 533;

        /// <summary>
        /// STRING_SETUP_ values begin at 10000 and rise in file order to 10143, but with many skips
        /// (10004, 10011, 10014, 10022 to 10024 and others), so the setup range cannot be stepped
        /// through one by one without hitting unnamed values.
        /// </summary>
        public const int STRING_SETUP_SELECT_LANGUAGE = 10000;
        public const int STRING_SETUP_WELCOME_TEXT = 10001;
        public const int STRING_SETUP_UNINST_CONFIRMATION = 10002;
        public const int STRING_SETUP_SELECT_LICENSE_TYPE = 10003;
        public const int STRING_SETUP_COMPONENTS_CORE_FILES = 10005;
        public const int STRING_SETUP_SELECT_LICENSE_TYPE_MORE = 10006;
        public const int STRING_SETUP_COMPONENTS_SEARCH_PROVIDER = 10007;
        public const int STRING_SETUP_COMPONENTS_DESKTOPSHORTCUT = 10008;
        public const int STRING_SETUP_COMPONENTS_STARTMENUSHORTCUT = 10009;
        public const int STRING_SETUP_COMPONENTS_INFO_CORE_FILES = 10010;
        public const int STRING_SETUP_COMPONENTS_INFO_SEARCH_PROVIDER = 10012;
        public const int STRING_SETUP_COMPONENTS_INFO_DESKTOPSHORTCUT = 10013;
        public const int STRING_SETUP_START_PAGE_ACCEPT = 10015;
        public const int STRING_SETUP_START_PAGE_DECLINE = 10016;
        public const int STRING_SETUP_START_PAGE_INFO1 = 10017;
        public const int STRING_SETUP_START_PAGE_INFO2 = 10018;
        public const int STRING_SETUP_START_PAGE_INFO3 = 10019;
        public const int STRING_SETUP_START_PAGE_INFO4 = 10020;
        public const int STRING_SETUP_START_PAGE_HEADER = 10021;
        public const int STRING_SETUP_REG_PAGE_INFO = 10025;
        public const int STRING_SETUP_REINST_PAGE_HEADER = 10027;
        public const int STRING_SETUP_REINST_PAGE_HEADER_INFO = 10028;
        public const int STRING_SETUP_REINST_PAGE_INFO_OLD = 10029;
        public const int STRING_SETUP_REINST_PAGE_INFO_SAME = 10030;
        public const int STRING_SETUP_REINST_PAGE_INFO2 = 10031;
        public const int STRING_SETUP_REINST_PAGE_UPDATE = 10032;
        public const int STRING_SETUP_REINST_PAGE_UNINSTALL = 10033;
        public const int STRING_SETUP_REINST_PAGE_UNINSTALL_ERROR = 10034;
        public const int STRING_SETUP_INIT_ERROR_MESSAGE = 10036;
        public const int STRING_SETUP_INIT_REBOOT_MESSAGE = 10037;
        public const int STRING_SETUP_INIT_FILE_CHECKING_MESSAGE = 10038;
        public const int STRING_SETUP_INIT_SINGLE_SETUP_MESSAGE = 10039;
        public const int STRING_SETUP_INIT_CHECK_ADMIN_MESSAGE = 10040;
        public const int STRING_SETUP_INIT_PLATFORM_MESSAGE = 10041;
        public const int STRING_SETUP_FINISHPAGE_LINK = 10042;
        public const int STRING_SETUP_INIT_NEWER_VERSION_MESSAGE = 10043;
        public const int STRING_SETUP_INIT_DEBUGGER_MESSAGE = 10044;
        public const int STRING_SETUP_COMPONENTS_INFO_TOOLBAR = 10046;
        public const int STRING_SETUP_COMPONENTS_START_PAGE = 10047;
        public const int STRING_SETUP_UPDATE_CONFIRMATION = 10048;
        /// <summary>
        /// The PROGRESS_ entries jump from 10048 to 10060; no constant takes 10049 to 10059.
        /// </summary>
        public const int STRING_SETUP_PROGRESS_DESKTOP_ICON = 10060;
        public const int STRING_SETUP_PROGRESS_SHELLEXT = 10061;
        public const int STRING_SETUP_PROGRESS_START_MENU = 10062;
        public const int STRING_SETUP_PROGRESS_EXTERNAL_COMPONENTS = 10063;
        public const int STRING_SETUP_COMPONENTS_SHELL_INTEGRATION = 10065;
        public const int STRING_SETUP_COMPONENTS_INFO_SHELL_INTEGRATION = 10066;
        public const int STRING_SETUP_PROGRESS_INSTALL_CORE_FILES = 10067;
        public const int STRING_SETUP_COMPONENTS_TOOLBAR = 10068;
        public const int STRING_SETUP_COMPONENTS_INFO_SHELL_INTEGRATION_LITE = 10069;
        public const int STRING_SETUP_REINST_PAGE_REINSTALL = 10070;
        public const int STRING_SETUP_REINST_PAGE_INFO_INSTALLED = 10071;
        public const int STRING_SETUP_COMPONENTS_SEARCH_PROVIDER_UNI = 10072;
        public const int STRING_SETUP_COMPONENTS_INFO_SEARCH_PROVIDER_UNI = 10073;
        public const int STRING_SETUP_COMPONENTS_INFO_TOOLBAR_UNI = 10074;
        public const int STRING_SETUP_START_PAGE_INFO4_UNI = 10077;
        public const int STRING_SETUP_PAID_LICENSE_INFO = 10079;
        public const int STRING_SETUP_TRIAL_LICENSE_INFO = 10080;
        public const int STRING_SETUP_ACTIVATION_INFO_HELP = 10081;
        public const int STRING_SETUP_ACTIVATION_INSTNAME_INFO = 10083;
        public const int STRING_SETUP_ACTIVATION_EDITION_INFO = 10084;
        public const int STRING_SETUP_ACTIVATION_INTERNET_RECUIRED = 10085;
        public const int STRING_SETUP_ACTIVATION_SERIAL_INFO = 10086;
        public const int STRING_SETUP_ACTIVATION_BUY_ONLINE = 10087;
        public const int STRING_SETUP_ACTIVATION_TRY_LATER = 10089;
        public const int STRING_SETUP_ACTIVATION_LICENSE_VERIFY_MSG = 10090;
        public const int STRING_SETUP_COMPONENTS_SPTD = 10091;
        public const int STRING_SETUP_COMPONENTS_SPTD_INFO = 10092;
        public const int STRING_SETUP_PROGRESS_SPTD = 10093;
        public const int STRING_SETUP_FREE_LICENSE_INFO = 10094;
        public const int STRING_SETUP_COMPONENTS_SIDEBAR = 10095;
        public const int STRING_SETUP_COMPONENTS_INFO_SIDEBAR = 10096;
        public const int STRING_SETUP_WAIT_HEADER = 10097;
        public const int STRING_SETUP_WAIT_TEXT = 10098;
        public const int STRING_SETUP_WAIT_CAPTION = 10099;
        public const int STRING_SETUP_COMPONENTS_SIDEBAR_PROGRESS = 10100;
        public const int STRING_SETUP_SELECT_INSTALLATION_TYPE = 10101;
        public const int STRING_SETUP_SELECT_INSTALLATION_TYPE_MORE = 10102;
        public const int STRING_SETUP_SELECT_SERVER_MORE = 10103;
        public const int STRING_SETUP_SELECT_SERVER = 10104;
        /// <summary>
        /// The DTNET_ setup names skip 10106, 10108 and 10109: 10105, 10107, then 10110 to 10117.
        /// Each role has a name and an _INFO constant, but not at a fixed distance: FULL_SERVER
        /// 10110 and its INFO 10113 differ by 3, while CLIENT 10107 and CLIENT_INFO 10116 differ by
        /// 9.
        /// </summary>
        public const int STRING_SETUP_DTNET_SERVICE_EDIT = 10105;
        public const int STRING_SETUP_DTNET_CLIENT = 10107;
        public const int STRING_SETUP_DTNET_FULL_SERVER = 10110;
        public const int STRING_SETUP_DTNET_NETWORK_MANAGER = 10111;
        public const int STRING_SETUP_DTNET_DATA_SERVER = 10112;
        public const int STRING_SETUP_DTNET_FULL_SERVER_INFO = 10113;
        public const int STRING_SETUP_DTNET_NETWORK_MANAGER_INFO = 10114;
        public const int STRING_SETUP_DTNET_DATA_SERVER_INFO = 10115;
        public const int STRING_SETUP_DTNET_CLIENT_INFO = 10116;
        public const int STRING_SETUP_DTNET_MGR_NEEDED = 10117;
        public const int STRING_SETUP_COMMON_COMPONENTS_UNINST = 10118;
        /// <summary>
        /// The run from 10119 to 10132 holds two families of entries with
        /// STRING_SETUP_RECOMMENDATION at 10125 between them; 10133 is skipped before the
        /// MOUNTSPACE run starts at 10134.
        /// </summary>
        public const int STRING_SETUP_GOOGLE_CHROME = 10119;
        public const int STRING_SETUP_GOOGLE_TOOLBAR = 10120;
        public const int STRING_SETUP_GOOGLE_CHROME_TITLE = 10121;
        public const int STRING_SETUP_GOOGLE_CHROME_NOTE = 10122;
        public const int STRING_SETUP_GOOGLE_CHROME_INCLUDE = 10123;
        public const int STRING_SETUP_GOOGLE_CHROME_DEFAULT = 10124;
        public const int STRING_SETUP_RECOMMENDATION = 10125;
        public const int STRING_SETUP_GOOGLE_TOOLBAR_TITLE = 10126;
        public const int STRING_SETUP_GOOGLE_TOOLBAR_FAV = 10127;
        public const int STRING_SETUP_GOOGLE_TOOLBAR_TRANSLATE = 10128;
        public const int STRING_SETUP_GOOGLE_TOOLBAR_SHARE = 10129;
        public const int STRING_SETUP_GOOGLE_TOOLBAR_INSTALL = 10130;
        public const int STRING_SETUP_GOOGLE_TOOLBAR_INSTALL_LABEL = 10131;
        public const int STRING_SETUP_GOOGLE_TOOLBAR_NOTE = 10132;
        public const int STRING_SETUP_MOUNTSPACE_HEADER_INFO = 10134;
        public const int STRING_SETUP_MOUNTSPACE_TITLE = 10135;
        public const int STRING_SETUP_MOUNTSPACE_INFO = 10136;
        public const int STRING_SETUP_MOUNTSPACE_NAME = 10137;
        public const int STRING_SETUP_MOUNTSPACE_NAME_NOTE = 10138;
        public const int STRING_SETUP_MOUNTSPACE_SELECTION = 10139;
        public const int STRING_SETUP_MOUNTSPACE_SELECTION_INFO = 10140;
        public const int STRING_SETUP_MOUNTSPACE_UNSELECTION = 10141;
        public const int STRING_SETUP_CHROME_INSTALLATION = 10142;
        public const int STRING_SETUP_COMPONENTS_INFO_STARTMENU = 10143;
        /// <summary>
        /// The NSH_MUI_ run starts at 10302, 159 above 10143, and is contiguous to 10336. TEXT and
        /// UNTEXT forms sit at no fixed distance: WELCOME_INFO_TEXT is 10302 against 10304,
        /// FINISH_INFO_TITLE 10321 against 10324, and ABORTWARNING 10330 against 10331, differences
        /// of 2, 3 and 1.
        /// </summary>
        public const int STRING_SETUP_NSH_MUI_TEXT_WELCOME_INFO_TEXT = 10302;
        public const int STRING_SETUP_NSH_MUI_UNTEXT_WELCOME_INFO_TITLE = 10303;
        public const int STRING_SETUP_NSH_MUI_UNTEXT_WELCOME_INFO_TEXT = 10304;
        public const int STRING_SETUP_NSH_MUI_TEXT_LICENSE_TITLE = 10305;
        public const int STRING_SETUP_NSH_MUI_TEXT_LICENSE_SUBTITLE = 10306;
        public const int STRING_SETUP_NSH_MUI_INNERTEXT_LICENSE_BOTTOM = 10307;
        public const int STRING_SETUP_NSH_MUI_INNERTEXT_LICENSE_TOP = 10308;
        public const int STRING_SETUP_NSH_MUI_TEXT_COMPONENTS_TITLE = 10309;
        public const int STRING_SETUP_NSH_MUI_TEXT_COMPONENTS_SUBTITLE = 10310;
        public const int STRING_SETUP_NSH_MUI_INNERTEXT_COMPONENTS_DESCRIPTION_INFO = 10311;
        public const int STRING_SETUP_NSH_MUI_INNERTEXT_COMPONENTS_DESCRIPTION_TITLE = 10312;
        public const int STRING_SETUP_NSH_MUI_TEXT_DIRECTORY_TITLE = 10313;
        public const int STRING_SETUP_NSH_MUI_TEXT_DIRECTORY_SUBTITLE = 10314;
        public const int STRING_SETUP_NSH_MUI_TEXT_INSTALLING_TITLE = 10315;
        public const int STRING_SETUP_NSH_MUI_TEXT_INSTALLING_SUBTITLE = 10316;
        public const int STRING_SETUP_NSH_MUI_TEXT_FINISH_TITLE = 10317;
        public const int STRING_SETUP_NSH_MUI_TEXT_FINISH_SUBTITLE = 10318;
        public const int STRING_SETUP_NSH_MUI_TEXT_ABORT_TITLE = 10319;
        public const int STRING_SETUP_NSH_MUI_TEXT_ABORT_SUBTITLE = 10320;
        public const int STRING_SETUP_NSH_MUI_TEXT_FINISH_INFO_TITLE = 10321;
        public const int STRING_SETUP_NSH_MUI_TEXT_FINISH_INFO_TEXT = 10322;
        public const int STRING_SETUP_NSH_MUI_TEXT_FINISH_INFO_REBOOT = 10323;
        public const int STRING_SETUP_NSH_MUI_UNTEXT_FINISH_INFO_TITLE = 10324;
        public const int STRING_SETUP_NSH_MUI_UNTEXT_FINISH_INFO_TEXT = 10325;
        public const int STRING_SETUP_NSH_MUI_UNTEXT_FINISH_INFO_REBOOT = 10326;
        public const int STRING_SETUP_NSH_MUI_TEXT_FINISH_REBOOTNOW = 10327;
        public const int STRING_SETUP_NSH_MUI_TEXT_FINISH_RUN = 10328;
        public const int STRING_SETUP_NSH_MUI_BUTTONTEXT_FINISH = 10329;
        public const int STRING_SETUP_NSH_MUI_TEXT_ABORTWARNING = 10330;
        public const int STRING_SETUP_NSH_MUI_UNTEXT_ABORTWARNING = 10331;
        public const int STRING_SETUP_NSH_MUI_TEXT_FINISH_REBOOTLATER = 10332;
        public const int STRING_SETUP_NSH_MUI_UNTEXT_UNINSTALLING_TITLE = 10333;
        public const int STRING_SETUP_NSH_MUI_UNTEXT_UNINSTALLING_SUBTITLE = 10334;
        public const int STRING_SETUP_NSH_MUI_BY_CLICKING_NEXT = 10335;
        public const int STRING_SETUP_NSH_MUI_TEXT_WELCOME_INFO_TEXT_LITE = 10336;
        /// <summary>
        /// The NLF_ run starts at 10500 and is contiguous to 10551 except that 10533 is skipped
        /// between NLF_REGISTERING and NLF_CREATEFOLDER.
        /// </summary>
        public const int STRING_SETUP_NLF_SETUPCAPTION = 10500;
        public const int STRING_SETUP_NLF_UNINSTALLCAPTION = 10501;
        public const int STRING_SETUP_NLF_LICENSESUBCAPTION = 10502;
        public const int STRING_SETUP_NLF_COMPONENTSSUBCAPTION = 10503;
        public const int STRING_SETUP_NLF_DIRSUBCAPTION = 10504;
        public const int STRING_SETUP_NLF_INSTALLINGSUBCAPTION = 10505;
        public const int STRING_SETUP_NLF_COMPLETEDSUBCAPTION = 10506;
        public const int STRING_SETUP_NLF_CONFIRMSUBCAPTION = 10507;
        public const int STRING_SETUP_NLF_BACKBTN = 10508;
        public const int STRING_SETUP_NLF_NEXTBTN = 10509;
        public const int STRING_SETUP_NLF_AGREEBTN = 10510;
        public const int STRING_SETUP_NLF_INSTALLBTN = 10511;
        public const int STRING_SETUP_NLF_CANCELBTN = 10512;
        public const int STRING_SETUP_NLF_CLOSEBTN = 10513;
        public const int STRING_SETUP_NLF_BROWSEBTN = 10514;
        public const int STRING_SETUP_NLF_SHOWDETAILSBTN = 10515;
        public const int STRING_SETUP_NLF_CLICKNEXT = 10516;
        public const int STRING_SETUP_NLF_CLICKINSTALL = 10517;
        public const int STRING_SETUP_NLF_NAME = 10518;
        public const int STRING_SETUP_NLF_COMPLETED = 10519;
        public const int STRING_SETUP_NLF_CUSTOM = 10520;
        public const int STRING_SETUP_NLF_COMPONENTSTEXT = 10521;
        public const int STRING_SETUP_NLF_COMPONENTSSUBTEXT1 = 10522;
        public const int STRING_SETUP_NLF_DIRTEXT = 10523;
        public const int STRING_SETUP_NLF_DIRSUBTEXT = 10524;
        public const int STRING_SETUP_NLF_DIRBROWSETEXT = 10525;
        public const int STRING_SETUP_NLF_SPACEAVAILABLE = 10526;
        public const int STRING_SETUP_NLF_SPACEREQUIRED = 10527;
        public const int STRING_SETUP_NLF_FILEERROR = 10528;
        public const int STRING_SETUP_NLF_CANTWRITE = 10529;
        public const int STRING_SETUP_NLF_COPYFAILED = 10530;
        public const int STRING_SETUP_NLF_COPYTO = 10531;
        public const int STRING_SETUP_NLF_REGISTERING = 10532;
        public const int STRING_SETUP_NLF_CREATEFOLDER = 10534;
        public const int STRING_SETUP_NLF_CREATESHORTCUT = 10535;
        public const int STRING_SETUP_NLF_ERRORCREATINGSHORTCUT = 10536;
        public const int STRING_SETUP_NLF_ERRORCREATING = 10537;
        public const int STRING_SETUP_NLF_ERRORDECOMPRESSING = 10538;
        public const int STRING_SETUP_NLF_ERRORREGISTERING = 10539;
        public const int STRING_SETUP_NLF_EXEC = 10540;
        public const int STRING_SETUP_NLF_EXTRACT = 10541;
        public const int STRING_SETUP_NLF_ERRORWRITING = 10542;
        public const int STRING_SETUP_NLF_OUTPUTFOLDER = 10543;
        public const int STRING_SETUP_NLF_RENAME = 10544;
        public const int STRING_SETUP_NLF_COPYDETAILS = 10545;
        /// <summary>
        /// BYTE 10546, KILO 10547, MEGA 10548 and GIGA 10549 step by one per unit, so a unit index
        /// from 0 to 3 added to 10546 picks the matching constant: index 2 gives 10548, NLF_MEGA.
        /// The other unit sets use different numbers, STRING_KBYTE_SHORTNAME to
        /// STRING_GBYTE_SHORTNAME at 4105 to 4107 and STRING_BYTES and STRING_KILOBYTES at 4360 and
        /// 4361.
        /// </summary>
        public const int STRING_SETUP_NLF_BYTE = 10546;
        public const int STRING_SETUP_NLF_KILO = 10547;
        public const int STRING_SETUP_NLF_MEGA = 10548;
        public const int STRING_SETUP_NLF_GIGA = 10549;
        public const int STRING_SETUP_NLF_BRANDING = 10550;
        public const int STRING_SETUP_NLF_UNINSTALLBTN = 10551;
        /// <summary>
        /// After the last NLF_ value the plain STRING_SETUP_ names continue at 10552 to 10556, in
        /// the same range as NLF_ rather than back near 10000.
        /// </summary>
        public const int STRING_SETUP_CREATE_FILE_ASSOC = 10552;
        public const int STRING_SETUP_ADVANCED_EMULATION_UI = 10553;
        public const int STRING_SETUP_ADVANCED_EMULATION_UI_DESCR = 10554;
        public const int STRING_SETUP_INST_ADVANCED_EMULATION_UI = 10555;
        public const int STRING_SETUP_WELCOME_TO = 10556;


        // String for category names 
        public const int STRING_CATEGORYCONFIRMATIONSNAME = 4007;
        /// <summary>
        /// From 4015 to 4032 the NAME and DESCRIPTION constants alternate, each DESCRIPTION one
        /// above its NAME: NAMECONFIRMEXIT is 4025 and DESCRIPTIONCONFIRMEXIT is 4026.
        /// STRING_CATEGORYCONFIRMATIONSNAME above stands alone at 4007.
        /// </summary>
        public const int STRING_NAMESTARTUPAUTORUN = 4015;
        public const int STRING_DESCRIPTIONSTARTUPAUTORUN = 4016;
        public const int STRING_NAMESTARTUPAUTOMOUNT = 4017;
        public const int STRING_DESCRIPTIONSTARTUPAUTOMOUNT = 4018;
        public const int STRING_NAMECONFIRMDELETEIMAGE = 4019;
        public const int STRING_DESCRIPTIONCONFIRMDELETEIMAGE = 4020;
        public const int STRING_NAMECONFIRMREMOVEDRIVE = 4021;
        public const int STRING_DESCRIPTIONCONFIRMREMOVEDRIVE = 4022;
        public const int STRING_NAMECONFIRMSTOPSCSIADAPTER = 4023;
        public const int STRING_DESCRIPTIONCONFIRMSTOPSCSIADAPTER = 4024;
        public const int STRING_NAMECONFIRMEXIT = 4025;
        public const int STRING_DESCRIPTIONCONFIRMEXIT = 4026;
        public const int STRING_NAMECONFIRMUNMOUNTALL = 4027;
        public const int STRING_DESCRIPTIONCONFIRMUNMOUNTALL = 4028;
        public const int STRING_NAMECONFIRMDELETEINVALIDIMAGES = 4029;
        public const int STRING_DESCRIPTIONCONFIRMDELETEINVALIDIMAGES = 4030;
        public const int STRING_NAMECONFIRMHIDECDR = 4031;
        public const int STRING_DESCRIPTIONCONFIRMHIDECDR = 4032;
        /// <summary>
        /// The last two pairs break the one-above rule: both names come first at 4033 and 4034 and
        /// their descriptions follow at 4035 and 4036, so each description here is its name plus 2,
        /// for example 4034 + 2 = 4036 for the language pair.
        /// </summary>
        public const int STRING_NAMEVIEWSAVELAYOUTONEXIT = 4033;
        public const int STRING_NAMEVIEWLANGUAGE = 4034;
        public const int STRING_DESCRIPTIONVIEWSAVELAYOUTONEXIT = 4035;
        public const int STRING_DESCRIPTIONVIEWLANGUAGE = 4036;
    
        /// <summary>
        /// 4042 to 4061 with 4044 and 4047 skipped. The SCSI and IDE adapter commands are not
        /// adjacent: START and STOP_SCSI_ADAPTER are 4045 and 4046, START and STOP_IDE_ADAPTER are
        /// 4051 and 4052.
        /// </summary>
        public const int STRING_ALL_FILES = 4042;
        public const int STRING_CONTROLLER_NAME = 4043;
        public const int STRING_START_SCSI_ADAPTER = 4045;
        public const int STRING_STOP_SCSI_ADAPTER = 4046;
        public const int STRING_MOUNT_FOLDER_NOT_EXIST = 4048;
        public const int STRING_MOUNT_FOLDER_NOT_EMPTY = 4049;
        public const int STRING_DVD_REGION_RANGE_CHECK = 4050;
        public const int STRING_START_IDE_ADAPTER = 4051;
        public const int STRING_STOP_IDE_ADAPTER = 4052;
        public const int STRING_PLEASE_SELECT_DISC = 4053;
        public const int STRING_RESTART_REQUIRED = 4054;
        public const int STRING_RESTART_FAILED = 4055;
        public const int STRING_CONFIRM_CLOSE = 4056;
        public const int STRING_GRABBING_IN_PROGRESS = 4057;
        public const int STRING_FAILED_LAUNCH_EXPLORER = 4058;
        /// <summary>
        /// STRING_CONFIRM_HIDE_CDR 4059, STRING_SHOW_CDR 4060 and STRING_HIDE_CDR 4061 are separate
        /// from STRING_NAMECONFIRMHIDECDR 4031, STRING_DESCRIPTIONCONFIRMHIDECDR 4032 and
        /// STRING_EMULATION_HIDECDR 4255, though the wording overlaps.
        /// </summary>
        public const int STRING_CONFIRM_HIDE_CDR = 4059;
        public const int STRING_SHOW_CDR = 4060;
        public const int STRING_HIDE_CDR = 4061;

        /// <summary>
        /// The long STRING_ run starts at 4100 and, apart from a few entries listed out of order,
        /// rises in file order to 4992. Values in it are skipped now and then (4110, 4113 to 4122,
        /// 4128 and others), so STRING_ constants cannot be enumerated by stepping up from 4100.
        /// </summary>
        public const int STRING_IMAGE_ALREADY_PRESENT = 4100;
        public const int STRING_STATUS_SEARCHING = 4101;
        public const int STRING_STATUS_FOUND = 4102;
        public const int STRING_PLEASE_SELECT_NODE = 4103;
        public const int STRING_PLEASE_SELECT_FORMAT = 4104;
        /// <summary>
        /// The short size units are KBYTE 4105, MBYTE 4106 and GBYTE 4107 in ascending magnitude;
        /// 4104 just below them is STRING_PLEASE_SELECT_FORMAT, not a byte unit.
        /// </summary>
        public const int STRING_KBYTE_SHORTNAME = 4105;
        public const int STRING_MBYTE_SHORTNAME = 4106;
        public const int STRING_GBYTE_SHORTNAME = 4107;
        public const int STRING_PLEASE_SELECT_IMAGE = 4108;
        public const int STRING_ADD_TO_ROOT_FOLDER = 4109;
        public const int STRING_DELETE_FOLDER_CONFIRMATION = 4111;
        public const int STRING_MOUNT_ON_DEVICE = 4112;
        public const int STRING_STATUS_FOLDER = 4123;
        public const int STRING_STATUS_IMAGE = 4124;
        public const int STRING_STATUS_INVALID_IMAGE = 4125;
        public const int STRING_ERROR_DELETE_IMAGE = 4126;
        public const int STRING_CONFIRM_DELETE_INVALID_IMAGES = 4127;
        public const int STRING_DRIVE_EMPTY = 4129;
        /// <summary>
        /// The device-type names are scattered: three at 4130 to 4132 and two more at 4143 and
        /// 4144, with unrelated entries between, so 4130 to 4144 is not a clean device-type range.
        /// </summary>
        public const int STRING_DEVICE_TYPE_VIRTUAL_DAEMONTOOLS = 4130;
        public const int STRING_DEVICE_TYPE_VIRTUAL_ALCOHOL = 4131;
        public const int STRING_DEVICE_TYPE_PHYSICAL = 4132;
        public const int STRING_PLEASE_SELECT_VIRTUAL_DISC = 4133;
        public const int STRING_DROP_NOT_ON_DEVICE = 4134;
        public const int STRING_DROP_SEVERAL_ITEMS = 4135;
        public const int STRING_MOUNT_IMAGE = 4136;
        public const int STRING_MAX_VIRTUAL_DRIVE_COUNT_LIMIT = 4137;
        public const int STRING_CONFIRM_REMOVE_DRIVE = 4138;
        public const int STRING_CONFIRM_UNMOUNT_ALL = 4139;
        public const int STRING_UNKNOWN = 4140;
        public const int STRING_DEV_TYPE_DATA = 4141;
        public const int STRING_DEV_TYPE_AUDIO = 4142;
        public const int STRING_DEVICE_TYPE_VIRTUAL_DAEMONTOOLS_PRO = 4143;
        public const int STRING_DEVICE_TYPE_VIRTUAL_NERO_IMAGEDRIVE = 4144;
        /// <summary>
        /// Five properties headers step by one from 4145 to 4149, and the STRING_PROPERTY_ entries
        /// follow at 4150 to 4161 with 4153 skipped.
        /// </summary>
        public const int STRING_VIRTUAL_DEVICE_PROPERTIES = 4145;
        public const int STRING_PHISICAL_DEVICE_PROPERTIES = 4146;
        public const int STRING_FOLDER_PROPERTIES = 4147;
        public const int STRING_RECENTLY_USED_IMAGES_PROPERTIES = 4148;
        public const int STRING_IMAGE_PROPERTIES = 4149;
        public const int STRING_PROPERTY_IMAGENAME = 4150;
        public const int STRING_PROPERTY_VOLUMELABEL = 4151;
        public const int STRING_PROPERTY_IMAGEICON = 4152;
        public const int STRING_PROPERTY_PATHTOSAVE = 4154;
        public const int STRING_PROPERTY_AUTORUN = 4155;
        public const int STRING_PROPERTY_DEFAULTDEVICE = 4156;
        public const int STRING_PROPERTY_INUSE = 4157;
        public const int STRING_PROPERTY_CDTYPE = 4158;
        public const int STRING_PROPERTY_FORMAT = 4159;
        public const int STRING_PROPERTY_DATECREATED = 4160;
        public const int STRING_PROPERTY_COMMENT = 4161;
        /// <summary>
        /// The three icon choices MEDIA, COMMON and CUSTOM are 4162, 4163 and 4164; 4165 to 4168
        /// are skipped before STRING_LOCKED_APP_CAPTION at 4169.
        /// </summary>
        public const int STRING_VALUE_MEDIA_ICON = 4162;
        public const int STRING_VALUE_COMMON_ICON = 4163;
        public const int STRING_VALUE_CUSTOM_ICON = 4164;
        public const int STRING_LOCKED_APP_CAPTION = 4169;
        public const int STRING_LOCKED_APP_INFO = 4170;
        public const int STRING_FORCE = 4171;
        public const int STRING_MAXIMUM = 4172;
        public const int STRING_KB_SEC = 4173;
        public const int STRING_DEFAULT = 4174;
        public const int STRING_CDISNOTREADY = 4175;
        public const int STRING_CDISEMPTY = 4176;
        public const int STRING_DRIVEISNOTSELECTED = 4177;
        public const int STRING_SPLITSIZENOSPLIT = 4178;
        public const int STRING_CREATEDIRECTORY = 4179;
        public const int STRING_EXCEPTIONCREATEDIRECTORY = 4180;
        public const int STRING_DEFAULTFILENAME = 4181;
        public const int STRING_CANNOTOPENDEVICEEXCLUSIVELY = 4182;
        public const int STRING_OVERWRITEOLDIMAGE = 4183;
        public const int STRING_ENTERIMAGEFILEPATH = 4184;
        public const int STRING_MEDIAISREFRESHING = 4185;
        public const int STRING_FAILED_CREATE_JOB = 4186;
        public const int STRING_EXCEPTIONFILESYSTEMLIMIT = 4187;
        public const int STRING_FREE_SPACE_WARNING = 4188;
        public const int STRING_ELASPEDTIME = 4189;
        public const int STRING_COMPLETESUCCESSFULLY = 4190;
        public const int STRING_IMAGEWRITINGTO = 4191;
        public const int STRING_CURRENTSPEED = 4192;
        public const int STRING_AVERAGESPEED = 4193;
        public const int STRING_GRAB_LOG_SOURCE_NAME = 4194;
        /// <summary>
        /// The format names use ISO 4195, BWT 4196 and CDI 4197; STRING_FORMAT_FAT32 at 4925 shares
        /// the STRING_FORMAT_ prefix but not this range.
        /// </summary>
        public const int STRING_FORMAT_ISO = 4195;
        public const int STRING_FORMAT_BWT = 4196;
        public const int STRING_FORMAT_CDI = 4197;
        /// <summary>
        /// These three use the STR_ prefix inside the STRING_ run at 4198 to 4200, so the prefix
        /// does not pick the range. Other empty-password constants are STRING_EMPTY_PASSWORD at
        /// 4512 and STRING_ERROR_EMPTY_PASSWORD at 4706.
        /// </summary>
        public const int STR_GRAB_ERROR_EMPTY_PASSWORD = 4198;
        public const int STR_COMPRESSED = 4199;
        public const int STR_COMPRESSED_SIZE = 4200;
        public const int STRING_INCORRECT_PASSWORD = 4201;
        /// <summary>
        /// The WAIT_MSG_ family is contiguous from 4202 to 4215, so
        /// STRING_WAIT_MSG_REMOVE_VIRT_DEVICE + 13 is STRING_WAIT_MSG_REFRESHING_DEVICES.
        /// STRING_WAIT_MSG_RESTORING_USB at 6174 shares the prefix but not the range.
        /// </summary>
        public const int STRING_WAIT_MSG_REMOVE_VIRT_DEVICE = 4202;
        public const int STRING_WAIT_MSG_ADDING_VIRT_DEVICE = 4203;
        public const int STRING_WAIT_MSG_MOUNT_IMAGE = 4204;
        public const int STRING_WAIT_MSG_UNMOUNT_IMAGE = 4205;
        public const int STRING_WAIT_MSG_UNMOUNT_IMAGES = 4206;
        public const int STRING_WAIT_MSG_INIT_DRIVER = 4207;
        public const int STRING_WAIT_MSG_LOADING = 4208;
        public const int STRING_WAIT_MSG_EJECTING = 4209;
        public const int STRING_WAIT_MSG_REFRESHING = 4210;
        public const int STRING_WAIT_MSG_STARTING_ADAPTER = 4211;
        public const int STRING_WAIT_MSG_STOPPING_ADAPTER = 4212;
        public const int STRING_WAIT_MSG_UPDATING_VIRTUAL_DEVICES = 4213;
        public const int STRING_WAIT_MSG_SENDING_REQUEST = 4214;
        public const int STRING_WAIT_MSG_REFRESHING_DEVICES = 4215;
        public const int STRING_MUST_HAVE_ONE_DRIVE = 4216;
        public const int STRING_DEVICE_IDENTIFICATION = 4217;
        public const int STRING_SETTINGS = 4218;
        public const int STRING_DVD_REGION = 4219;
        public const int STRING_MOUNT_POINT = 4220;
        public const int STRING_BRIEF_MEDIA_INFO = 4223;
        public const int STRING_DEVICE_PROPERTIES = 4224;
        public const int STRING_MOUNT = 4225;
        public const int STRING_ERROR_DRAG_TO_RU = 4226;
        public const int STRING_NO_NEW_VERSION = 4228;
        public const int STRING_DTPRO_IS_NOT_VALIDATED = 4229;
        public const int STRING_DTPRO_VALIDATION_WARNING = 4230;
        public const int STRING_DTPRO_SYSTEM_ID_CHANGED = 4231;
        public const int STRING_CONNECTION_ERROR_ACTIVATION_MSG = 4234;
        public const int STRING_LICENSE_VALIDATION_WARNING_MSG = 4235;
        public const int STRING_LICENSE_VALIDATION_ERROR_MSG = 4236;
        public const int STRING_LICENSE_VALIDATION_INFO = 4237;
        public const int STRING_LICENSE_VALIDATION_MANUAL = 4238;
        public const int STRING_COMPLETED = 4246;
        public const int STRING_FILENAMEISNOTVALID = 4247;
        public const int STRING_GRAB_ERROR_NO_SPACE = 4248;
        public const int STRING_CANCELED = 4249;
        public const int STRING_CANNOT_REMOVE_FOLDER = 4250;
        /// <summary>
        /// The five emulation entries run from SAFEDISC 4251 to HIDECDR 4255. The
        /// STRING_ADVANCED_OPTION_INFO_ entries at 4353 to 4357 list the names in reverse, HIDECDR
        /// first and SAFEDISC last, so each matching pair sums to 8608 instead of sharing an
        /// offset: SAFEDISC 4251 + 4357 = 8608, SECUROM 4252 + 4356 = 8608, HIDECDR 4255 + 4353 =
        /// 8608.
        /// </summary>
        public const int STRING_EMULATION_SAFEDISC = 4251;
        public const int STRING_EMULATION_SECUROM = 4252;
        public const int STRING_EMULATION_LASERLOK = 4253;
        public const int STRING_EMULATION_RMPS = 4254;
        public const int STRING_EMULATION_HIDECDR = 4255;
        public const int STRING_STARTED_DISC_IMAGING_FOR_DRIVE = 4256;
        public const int STRING_MEDIA_INFORMATION = 4257;
        public const int STRING_SECTORS = 4258;
        public const int STRING_LABEL = 4259;
        public const int STRING_NO_LABEL = 4260;
        public const int STRING_DISC_IMAGING_ABORTED = 4261;
        public const int STRING_IMAGING_DPM_STARTED = 4262;
        public const int STRING_IMAGING_SPEED = 4263;
        public const int STRING_IMAGING_PRECISION = 4264;
        public const int STRING_IMAGING_DPM_FINISHED = 4265;
        public const int STRING_IMAGING_UNRECOVERABLE_READ_ERROR = 4266;
        public const int STRING_IMAGING_READ_ERROR = 4267;
        public const int STRING_IMAGING_READ_ERROR_BAD_BLOCK = 4268;
        public const int STRING_SECTOR = 4269;
        public const int STRING_DISC_IMAGING_FAILED = 4270;
        public const int STRING_DISC_IMAGING_CANCELED = 4271;
        public const int STRING_DISC_IMAGING_IMAGE_SAVED_TO_FILE = 4272;
        public const int STRING_DISC_IMAGING_GRABBED_INFO = 4273;
        public const int STRING_DISC_IMAGING_DPM_IN_PROGRESS = 4274;
        public const int STRING_INVALID_FOLDER_NAME = 4275;
        public const int STRING_ACCESS_DENIED = 4276;
        public const int STRING_PATH_ALREADY_PRESENT = 4277;
        public const int STRING_FAILED_CREATE_DIRECTORY = 4278;
        public const int STRING_CANNOT_DELETE_IMAGE_FILE = 4279;
        public const int STRING_FAILED_MOVE_IMAGE_STORAGE = 4280;
        public const int STRING_FAILED_CREATE_STORAGE = 4281;
        public const int STRING_FAILED_CREATE_LINK = 4282;
        public const int STRING_HARDWARE_ID_CHANGED = 4283;
        public const int STRING_SPTD_VERSION = 4284;
        public const int STRING_SPTD_CHECKING_ERROR = 4285;
        /// <summary>
        /// The disc-profile names run contiguously from 4286 to 4303, eighteen entries, so
        /// STRING_PROFILE_DATA_DISC + 17 is STRING_PROFILE_TAGES; the three SAFEDISC versions sit
        /// at 4295, 4296 and 4297 in version order.
        /// </summary>
        public const int STRING_PROFILE_DATA_DISC = 4286;
        public const int STRING_PROFILE_AUDIO_DISC = 4287;
        public const int STRING_PROFILE_KARAOKE_CD = 4288;
        public const int STRING_PROFILE_MIXED_MODE_CD = 4289;
        public const int STRING_PROFILE_CD_EXTRA = 4290;
        public const int STRING_PROFILE_VIDEO_CD = 4291;
        public const int STRING_PROFILE_DVD_VIDEO = 4292;
        public const int STRING_PROFILE_DVD_AUDIO = 4293;
        public const int STRING_PROFILE_DVD_VIDEO_CSS = 4294;
        public const int STRING_PROFILE_SAFEDISC_1 = 4295;
        public const int STRING_PROFILE_SAFEDISC_2 = 4296;
        public const int STRING_PROFILE_SAFEDISC_3 = 4297;
        public const int STRING_PROFILE_CD_DVD_COPS = 4298;
        public const int STRING_PROFILE_STARFORCE = 4299;
        public const int STRING_PROFILE_PROTECTCD = 4300;
        public const int STRING_PROFILE_OLD_SECUROM = 4301;
        public const int STRING_PROFILE_NEW_SECUROM = 4302;
        public const int STRING_PROFILE_TAGES = 4303;
        public const int STRING_COMPONENTS_CHECKING_FAILED = 4304;
        /// <summary>
        /// The only value in this class written as an expression: the compiler folds 4307 + 1 into
        /// the constant 4308, so callers see 4308 exactly as if it were a literal. No constant
        /// takes 4305, 4306, 4307 or 4309; the run here goes 4304, 4308, 4310.
        /// </summary>
        public const int IDS_ADD_VIRTUAL_DEVICE_AND_MOUNT = 4307 + 1;
        public const int STRING_ADAPTER_NOT_SUPPORTED = 4310;
        public const int STRING_ERROR_UNIT_LOCKED_ACTION = 4312;
        public const int STRING_FILE_ALREADY_PRESENT = 4313;
        /// <summary>
        /// The trial and activation entries are sparse here (4317, 4319, 4325, 4326, 4328 to 4332).
        /// STRING_TRIAL_PERIOD_HAS_EXPIRED at 4317 is separate from STRING_TRIAL_EXPIRED 4940,
        /// STR_TRIAL_EXPIRED 6456 and STR_TRIAL_HAS_EXPIRED 6642.
        /// </summary>
        public const int STRING_TRIAL_PERIOD_HAS_EXPIRED = 4317;
        public const int STRING_TRIAL_DAYS_LEFT = 4319;
        public const int STRING_ACTIVATION_CHECKING_ERROR = 4325;
        public const int STRING_CONFIRM_STOP_ADAPTER = 4326;
        public const int STRING_CONNECTION_SETTINGS = 4328;
        public const int STRING_REQUEST_TIMED_OUT = 4329;
        public const int STRING_SOME_SERVER_REQUEST_ERROR = 4330;
        public const int STRING_INVALID_SERVER_RESPONSE = 4331;
        public const int STRING_CONNECTION_SETTINGS_CAPTION = 4332;
        public const int STRING_LICENSE_VERIFICATION = 4339;
        public const int STRING_INITIALIZATION = 4340;
        public const int STRING_COMPONENTS_DEBUGGING_IS_DETECTED = 4344;
        public const int STRING_ENABLE_CMD_LINE_CONFIRMATION = 4345;
        public const int STRING_COMMAND_LINE_PARAMETERS = 4346;
        public const int STRING_INVALID_SERVER_RESPONSE_WITH_PROXY = 4347;
        public const int STRING_LEGAL_INFO = 4348;
        public const int STRING_ALL_RIGHTS_RESERVED = 4349;
        public const int STRING_ENABLED = 4350;
        public const int STRING_NOT_SUPPORTED = 4351;
        public const int STRING_ADVANCED_OPTIONS_NOTE = 4352;
        public const int STRING_ADVANCED_OPTION_INFO_HIDECDR = 4353;
        public const int STRING_ADVANCED_OPTION_INFO_RMPS = 4354;
        public const int STRING_ADVANCED_OPTION_INFO_LASERLOCK = 4355;
        public const int STRING_ADVANCED_OPTION_INFO_SECUROM = 4356;
        public const int STRING_ADVANCED_OPTION_INFO_SAFEDISC = 4357;
        public const int STRING_INTEGRATION = 4358;
        public const int STRING_DAEMON_TOOLS_PRO_FILES = 4359;
        /// <summary>
        /// STRING_BYTES 4360 and STRING_KILOBYTES 4361 form a second unit set, apart from the short
        /// names at 4105 to 4107.
        /// </summary>
        public const int STRING_BYTES = 4360;
        public const int STRING_KILOBYTES = 4361;
        public const int STRING_DEVICE_VIRTUAL_MEDIA_INFO = 4362;
        public const int STRING_FOLDER_NOT_EXIST_CREATE = 4363;
        public const int STRING_CANNOT_DELETE_IMAGE = 4364;
        public const int STRING_MIN_SEC = 4365;
        public const int STRING_FILE_NAME_EMPTY = 4368;
        public const int STRING_DISC_NOT_EMPTY = 4369;
        public const int STRING_INVALID_IMAGE_FILE = 4370;
        public const int STRING_CLEAN_DISC_ASK = 4371;
        public const int STRING_CURRENT_DISC_REFRESH = 4372;
        public const int STRING_CURRENT_DISC = 4373;
        public const int STRING_BURN_IMAGE = 4374;
        public const int STRING_FINISHED_SUCCESSFULL = 4375;
        public const int STRING_OPERATION_FAILED = 4376;
        public const int STRING_CANCEL_ASK = 4377;
        public const int STRING_CANCELING = 4378;
        public const int STRING_ERASE_DISC_ASK = 4379;
        public const int STRING_QUICK_ERASE = 4380;
        public const int STRING_FULL_ERASE = 4381;
        public const int STRING_FAILD_ERASE = 4382;
        public const int STRING_ERASE_COMPLETE = 4383;
        public const int STRING_ERASE_DISC = 4384;
        public const int STRING_TIME_ELAPSED = 4385;
        public const int STRING_NO_DISC_INSERTED = 4386;
        public const int STRING_ADVANCED = 4387;
        public const int STRING_FINISH_PREV_OP = 4388;
        public const int STRING_FILE_EXIST = 4389;
        public const int STRING_DEFAULT_DEVICE = 4390;
        public const int STRING_IMAGE_ICON = 4391;
        public const int STRING_FAILED_GET_ICON = 4392;
        public const int STRING_NO_ITEM_SELECTED = 4393;
        public const int STRING_IMAGE_INFO = 4394;
        public const int STRING_IMAGE_PARAMS = 4395;
        public const int STRING_VIRTUAL_DEVICE_INF = 4396;
        public const int STRING_PHYSICAL_DEVICE_INF = 4397;
        public const int STRING_MENU = 4398;
        public const int STRING_TOOLBAR = 4399;
        public const int STRING_INFO_PANEL = 4400;
        public const int STRING_PHYSICAL_DEVICES = 4401;
        public const int STRING_VIRTUAL_DEVICES = 4402;
        public const int STRING_VAL_NONE = 4403;
        public const int STRING_FILE_SYSTEM = 4404;
        /// <summary>
        /// The STRING_LOG_ entries from 4409 to 4424 skip only 4417. Later LOG_ entries are
        /// scattered (4429, 4432, 4435, 4436, 4451, 4490, 4491, 4510, 4515), and
        /// STRING_LOG_FINISH_WRITTING and STRING_LOG_FAILED_WRITE_IMAGE sit at 6178 and 6180.
        /// </summary>
        public const int STRING_LOG_BACKUP_TRACK = 4409;
        public const int STRING_LOG_FAILED_OPERATION = 4410;
        public const int STRING_LOG_START_BURNING = 4411;
        public const int STRING_LOG_FINISH_BURNING = 4412;
        public const int STRING_LOG_BURN_TRACK = 4413;
        public const int STRING_LOG_FAILED_OPC = 4414;
        public const int STRING_LOG_SEND_OPC = 4415;
        public const int STRING_LOG_CLOSE_SESSION = 4416;
        public const int STRING_LOG_FAILED_SET_BUP = 4418;
        public const int STRING_LOG_DPM_STARTED = 4419;
        public const int STRING_LOG_DPM_END = 4420;
        public const int STRING_LOG_ERROR_READ = 4421;
        public const int STRING_LOG_ERROR_ECC_READ = 4422;
        public const int STRING_LOG_READ_RETRY = 4423;
        public const int STRING_LOG_DPM_ERROR = 4424;
        public const int STRING_DELETE_RECENTLY_USED = 4425;
        public const int STRING_FINISHED_WITH_ERRORS = 4426;
        public const int STRING_IMAGE_MEDIA_INFO = 4427;
        public const int STRING_DEVICE_MEDIA_INFO = 4428;
        public const int STRING_LOG_FAILED_BURN_IMAGE = 4429;
        public const int STRING_DEVICE_INFO = 4430;
        public const int STRING_NOT_WRITABLE = 4431;
        public const int STRING_LOG_READ_TRACKS = 4432;
        public const int STRING_96PW_SUBCHANNEL = 4433;
        public const int STRING_16PQ_SUBCHANNEL = 4434;
        public const int STRING_LOG_DISC_INFO = 4435;
        public const int STRING_LOG_MEDIA_INFO = 4436;
        public const int STRING_HINT_INTEGRATION_SHELL_EXT = 4437;
        public const int STRING_NO_FREE_SPACE = 4438;
        public const int STRING_TRIAL_PERIOD = 4439;

        public const int STRING_DAYS_LEFT = 4440;
        public const int STRING_SHELL_INTEGRATION = 4441;

        
        public const int STRING_SMALL_SPLIT_SIZE = 4442;
        public const int STRING_CANNOT_OPEN_EXCLUSIVE = 4443;

        public const int STRING_HINT_CTX_MENU_ITEMS = 4444;
        public const int STRING_SOURCE_DEST_NOTEQ = 4445;
        public const int STRING_LINK_EXIST = 4446;
        public const int STRING_ADMIN_FOR_FIRST_RUN = 4447;
        public const int STRING_DISC_VERIFY = 4448;
        public const int STRING_DISC_ERROR_VERIFY = 4449;
        public const int STRING_DISC_VERIFY_CHECK = 4450;
        public const int STRING_LOG_GRABBER_PROFILE = 4451;
        public const int STRING_NO_DEVICES = 4452;
        public const int STRING_ADDITIONAL_OPTIONS = 4453;
        public const int STRING_PASSWORD_PROTECT = 4454;
        public const int STRING_UNABLE_ADD_DEVICE = 4455;
        public const int STRING_UPDATING = 4456;
        public const int STRING_DOWNLOAD = 4457;
        /// <summary>
        /// License kinds PAID, TRIAL, FREE, COMMERCIAL and PERSONAL step by one from 4458 to 4462.
        /// Their _INFO texts are not laid out alongside: PERSONAL_INFO is 4467 and COMMERCIAL_INFO
        /// 4468, while STRING_LICENSE_FREE_INFO comes much later at 4986.
        /// </summary>
        public const int STRING_LICENSE_PAID = 4458;
        public const int STRING_LICENSE_TRIAL = 4459;
        public const int STRING_LICENSE_FREE = 4460;
        public const int STRING_LICENSE_COMMERCIAL = 4461;
        public const int STRING_LICENSE_PERSONAL = 4462;
        public const int STRING_PURCHASE_QUESTION = 4463;
        public const int STRING_PURCHASE_GUIDE = 4464;
        public const int STRING_FREE_PROCEED = 4465;
        public const int STRING_ACTIVATE = 4466;
        public const int STRING_LICENSE_PERSONAL_INFO = 4467;
        public const int STRING_LICENSE_COMMERCIAL_INFO = 4468;
        public const int STRING_END_USER_AGREEMENT = 4469;
        public const int STRING_SERIAL = 4470;
        public const int STRING_LICENSE_ENTER_EMAIL = 4471;
        /// <summary>
        /// ADVANCED_EDITION 4472 and STANDARD_EDITION 4473 are consecutive; 4474 is skipped before
        /// STRING_CONFIRM_EMAIL_MSG at 4475.
        /// </summary>
        public const int STRING_ADVANCED_EDITION = 4472;
        public const int STRING_STANDARD_EDITION = 4473;
        public const int STRING_CONFIRM_EMAIL_MSG = 4475;
        public const int STRING_NEW_VERSION_IS_AVAILABLE = 4476;
        public const int STRING_DOWNLOADING = 4478;
        public const int STRING_UPDATE_READY = 4479;
        public const int STRING_UPDATE = 4480;
        public const int STRING_SAVE_NEW_VERSION_SETUP = 4483;
        public const int STRING_UNABLE_TO_SAVE_FILE = 4486;
        public const int STRING_DOWNLOADED = 4487;
        public const int STRING_CLOSE_TO_CONTINUE = 4488;
        public const int STRING_MULTISESSION_ISO = 4489;
        public const int STRING_LOG_FAILED_BURN_MSIMAGE_TO_DVDRW = 4490;
        public const int STRING_LOG_VERIFY_SUCCESS = 4491;
        public const int STRING_NO_DISC = 4492;
        public const int STRING_NO_VIRTUAL_DEVICE = 4493;
        public const int STRING_SHOW_OR_HIDE_PANELS = 4494;
        public const int STRING_ADD_REMOVE_BUTTONS = 4495;
        public const int STRING_EDIT_IMAGE = 4496;
        public const int STRING_DATA_SIZE = 4497;
        public const int STRING_LICENSE_VERIFICATION_FAILED = 4498;
        public const int STRING_CHANGED = 4499;
        public const int STRING_CONFIRM_SAVE_BEFORE_EXIT = 4500;
        public const int STRING_CONFIRM_SAVE = 4501;
        public const int STRING_UNKNOWN_FILE_SYSTEM = 4502;
        public const int STRING_ASK_SAVE_DPM_IMAGE = 4503;
        public const int STRING_VERIFY_CANCELED = 4504;
        public const int STRING_DELETE_FILES = 4505;
        public const int STRING_CANT_DELETE_FILE = 4506;
        public const int STRING_UNSUPPORTED_BOOT = 4507;
        public const int STRING_VERIFYING = 4508;
        public const int STRING_KB_S = 4509;
        public const int STRING_LOG_VERIFY_TRACK = 4510;
        public const int STRING_FILE_NOT_EXIST = 4511;
        public const int STRING_EMPTY_PASSWORD = 4512;
        public const int STRING_FAILED_SAVE_READONLY = 4513;
        public const int STRING_PASSWORD_PROTECTED = 4514;
        public const int STRING_LOG_CANT_CREATE_FILE = 4515;
        public const int STRING_PRODUCT_LICENSE = 4516;
        public const int STRING_NO_IMAGES_ADDED = 4517;
        public const int STRING_MANUAL = 4518;
        public const int STRING_SUPPORT_FOR_PAID = 4519;
        public const int STRING_ENTER_EMAIL_INFO = 4520;
        public const int STRING_LICENSE_ACTIVATED = 4521;
        public const int STRING_REBOOT_PLEASE = 4522;
        public const int STRING_MDX_FORMAT = 4523;
        public const int STRING_INSTALLATION_NAME_INFO = 4524;
        public const int STRING_LICENSE_VALIDATION_OK = 4525;
        public const int STRING_LICENSE_CURRENT_INFO = 4526;
        public const int STRING_LICENSE_CURRENT_CHANGE = 4527;
        public const int STRING_LICENSE_TRY_LATER = 4528;
        /// <summary>
        /// The bus labels SCSI 4529, IDE 4530 and ISCSI 4531 step by one, followed by
        /// STRING_ISCSI_DEVICES at 4532; STRING_ISCSI_SERVERS, STRING_ISCSI_OPTIONS and
        /// STRING_ISCSI_TARGETS appear later at 4542, 4558 and 4714.
        /// </summary>
        public const int STRING_SCSI = 4529;
        public const int STRING_IDE = 4530;
        public const int STRING_ISCSI = 4531;
        public const int STRING_ISCSI_DEVICES = 4532;
        public const int STRING_COMPUTER = 4533;
        public const int STRING_SELECT_COMPUTER = 4534;
        public const int STRING_COMPUTER_NAME = 4535;
        public const int STRING_SHARED_IMAGE_CATALOG = 4536;
        public const int STRING_NETWORK_IMAGE_CATALOG = 4537;
        public const int STRING_SERVER_ADDR_ERROR = 4538;
        public const int STRING_MND_ON_START = 4539;
        public const int STRING_LOGON = 4540;
        public const int STRING_LOGOFF = 4541;
        public const int STRING_ISCSI_SERVERS = 4542;
        public const int STRING_ADD_ISCSI_SERVER = 4543;
        public const int STRING_SERVER_NAME = 4544;
        public const int STRING_ISCSI_SERVERS_CAPTION = 4545;
        public const int STRING_ADD_SERVER = 4546;
        public const int STRING_ACTIVATE_ANOTHER_SYS_ID = 4547;
        public const int STRING_COUNT_CONNECTIONS = 4548;
        public const int STRING_COPY_TO_SHAREDIC = 4549;
        public const int STRING_SERVER_LICENSE_MANAGER = 4553;
        public const int STRING_MOUNTED_IMAGE = 4554;
        public const int STRING_ACTIVE_CONNECTIONS = 4555;
        public const int STRING_MEDIA_TOPOLOGY_EMULATION = 4556;
        public const int STRING_NETWORK_SERVICE_MANAGER = 4557;
        public const int STRING_ISCSI_OPTIONS = 4558;
        public const int STRING_IMAGE_CATALOG_OPTIONS = 4559;
        public const int STRING_ENABLE_IC_SHARING = 4560;
        public const int STRING_TARGETS = 4561;
        public const int STRING_ENABLE_ISCSI_ADAPTER = 4562;
        public const int STRING_APP_PORT = 4563;
        public const int STRING_ISCSI_PORT = 4564;
        public const int STRING_REVOKE = 4565;
        public const int STRING_LOGIN = 4566;
        public const int STRING_INSTANSE_NAME = 4567;
        public const int STRING_LAST_CHECK = 4568;
        public const int STRING_STATUS = 4569;
        public const int STRING_SYSTEM_ID = 4570;
        public const int STRING_CLIENT_IP = 4571;
        public const int STRING_ALL = 4572;

        /// <summary>
        /// STRING_ACTIVATED and STRING_REVOKED are consecutive at 4573 and 4574; STRING_REVOKE at
        /// 4565 and STRING_REVOKE_PC at 4947 are different constants.
        /// </summary>
        public const int STRING_ACTIVATED = 4573;
        public const int STRING_REVOKED = 4574;

        public const int STRING_AVAILIBLE_INST = 4575;
        public const int STRING_STATE = 4576;
        public const int STRING_MEDIA_PRESENT = 4577;
        public const int STRING_EJECTED = 4578;
        /// <summary>
        /// The STRING_SRV_ERROR_ entries run 4579 to 4584 and STRING_SRV_CANT_APPLY follows at
        /// 4585; 4586 is skipped before STRING_CHAP_INVALID at 4587.
        /// </summary>
        public const int STRING_SRV_ERROR_UNKNOWN = 4579;
        public const int STRING_SRV_ERROR_LICENSE = 4580;
        public const int STRING_SRV_ERROR_PORT_IN_USE = 4581;
        public const int STRING_SRV_ERROR_IC = 4582;
        public const int STRING_SRV_ERROR_NO_MEDIA = 4583;
        public const int STRING_SRV_ERROR_INTERNAL = 4584;
        public const int STRING_SRV_CANT_APPLY = 4585;
        public const int STRING_CHAP_INVALID = 4587;

        /// <summary>
        /// STRING_SERVER 4588 and STRING_CLIENT 4589 are singular labels; STRING_CLIENTS 4703,
        /// STRING_SERVERS 4704 and STRING_SERVERS_COLUMN 4808 are separate constants.
        /// </summary>
        public const int STRING_SERVER = 4588;
        public const int STRING_CLIENT = 4589;

        public const int STRING_INVALIDE_PORT = 4590;
        public const int STRING_TARGET_ALIAS = 4591;
        public const int STRING_TARGET_NAME = 4592;
        public const int STRING_MAX_CONNECTIONS_EDIT = 4593;
        public const int STRING_ADD_ISCSI_DEVICE = 4594;
        public const int STRING_REMOVE_ISCSI_DEVICE = 4595;
        public const int STRING_MAX_CONNECTIONS = 4596;
        public const int STRING_COMPUTER_NAME_EMPTY = 4597;
        public const int STRING_NOT_INSTALLED = 4598;
        public const int STRING_SPECIFY_TARGET_NAME = 4599;
        public const int STRING_ENTER_VALID_CONN = 4600;
        public const int STRING_PORT = 4601;
        public const int STRING_TARGET_NAME_EXISTS = 4602;
        public const int STRING_AUTHORIZATION_FAILURE = 4603;
        public const int STRING_SERVICE_DISABLED = 4604;
        public const int STRING_ALIAS = 4605;


        /// <summary>
        /// The number at the end of these four names, 5439 to 5442, is not their value; the values
        /// are 4606 to 4609, continuing the STRING_ run after STRING_ALIAS at 4605. The STR_
        /// constants do not use those four numbers either, since their run jumps from 5437 to 5454.
        /// </summary>
        public const int IDS_BOOT_PARAMS_DIALOG_5439 = 4606;
        public const int IDS_TYPE_OF_EMULATION_5440 = 4607;
        public const int IDS_LOAD_SEGMENT_5441 = 4608;
        public const int IDS_NUMBER_LOADED_SECTORS_5442 = 4609;

        /// <summary>
        /// STRING_UNABLE_MOUNT_NET_IMAGE 4610 and STRING_TARGET_ERROR 4614 leave 4611 to 4613
        /// without a constant.
        /// </summary>
        public const int STRING_UNABLE_MOUNT_NET_IMAGE = 4610;

        public const int STRING_TARGET_ERROR = 4614;


        public const int STRING_TOO_MANY_CONN = 4615;
        public const int STRING_TARGET_NAME_EDIT = 4616;
        /// <summary>
        /// TARGET_NAME_INVALIDE_FORMAT has no STRING_ prefix but sits in the STRING_ run at 4617,
        /// between STRING_TARGET_NAME_EDIT 4616 and STRING_SPECIFY_TARGET_ALIAS 4618.
        /// </summary>
        public const int TARGET_NAME_INVALIDE_FORMAT = 4617;
        public const int STRING_SPECIFY_TARGET_ALIAS = 4618;
        public const int STRING_NAME_EDIT = 4619;
        public const int STRING_ALIAS_EDIT = 4620;
        public const int STRING_UPDATE_LICENSE = 4621;
        public const int STRING_CHEKING_LICENSE = 4622;
        public const int STRING_ASTRO_LITE_NOT_INSTALLED = 4624;
        public const int STRING_ASTRO_DOWNLOAD_ASK = 4625;
        public const int STRING_REBOOT_REQUIRED = 4627;
        public const int STRING_INSTALL_SPTD = 4628;
        public const int STRING_TURN_ON_IDE = 4630;
        public const int STRING_SERVICE_NOT_RUNNING = 4631;
        public const int STRING_SPTD_NOT_FOUND = 4632;
        public const int STRING_INITIALIZATION_FAILED = 4633;
        public const int STRING_ISCSI_DEVICE_INFO = 4634;
        public const int STRING_IMAGE_PATH_C = 4635;
        public const int STRING_COUNT_CONNECTIONS_C = 4636;
        public const int STRING_LEGACY_NAME = 4637;
        public const int STRING_INSTALL_READY = 4638;
        public const int STRING_REJECTED = 4639;

        public const int STRING_SWITCH_AEO = 4642;
        public const int STRING_CONTINUE_ASK = 4643;
        public const int STRING_SERVICE_CANT_ADD_TARGET = 4644;
        public const int STRING_SERVICE_TO_MENY_DEVICES = 4646;
        public const int STRING_SERVER_VERSION_IS_UNSUPPORTED = 4647;
        public const int STRING_ERROR_LOGON_FAILURE = 4648;
        public const int STRING_CONNECTING_TO = 4649;
        public const int STRING_ERROR_BAD_NETPATH = 4650;
        /// <summary>
        /// Unlike the four dialog names with 5439 to 5442 in them, the number in
        /// IDS_AUTHENTICATION_DIALOG_4651 equals its value.
        /// </summary>
        public const int IDS_AUTHENTICATION_DIALOG_4651 = 4651;

        public const int STRING_NETWORK_SERVICES_MANAGER = 4652;
        public const int STRING_LICENSE_MANAGER = 4653;
        public const int STRING_IMAGE_PERMISSIONS = 4654;
        public const int STRING_CANT_EDIT_SOME_PERMISSIONS = 4656;
        public const int STRING_CANT_EDIT_PERMISSIONS = 4657;
        public const int STRING_RMPS_NO_SPACE = 4658;
        public const int STRING_REMOVING_TARGET = 4659;
        public const int STRING_SERVER_ADDRESS_FORMAT = 4660;
        public const int STRING_SERVER_PRESENT = 4661;
        public const int STRING_SHARE_TO_ISCSI_DEVICE = 4662;
        public const int STRING_UNSHARE = 4663;
        public const int STRING_MOUNT_DEVICE = 4664;
        public const int STRING_ATTACH_TO_PHYSICAL = 4665;
        public const int STRING_DETACH = 4666;

        public const int STRING_SUPPORTED_AUDIOFILES = 4667;
        public const int STRING_CANT_BURN_PROJECT_IN_ISO = 4668;

        /// <summary>
        /// The audio formats are in alphabetical order from APE 4669 to WMA 4673, so an
        /// alphabetical index from 0 to 4 added to 4669 gives the constant: MP3 is index 2, and
        /// 4669 + 2 = 4671.
        /// </summary>
        public const int STRING_AUDIOFORMAT_APE = 4669;
        public const int STRING_AUDIOFORMAT_FLAC = 4670;
        public const int STRING_AUDIOFORMAT_MP3 = 4671;
        public const int STRING_AUDIOFORMAT_WAV = 4672;
        public const int STRING_AUDIOFORMAT_WMA = 4673;

        public const int STRING_NOT_CONNECTED = 4674;
        public const int STRING_HOST_ISNOT_SPECIFIED = 4675;
        public const int STRING_USER_AND_PASS_NOT_SPECIFIED = 4676;
        public const int STRING_ATTACHING = 4677;
        public const int STRING_REJECTED_TASKS = 4678;
        public const int STRING_TRIAL_EXP_WARNING = 4679;
        public const int STRING_ATTACHED_TO = 4680;
        public const int STRING_CONTINUE = 4681;
        public const int STRING_CONTINUE_TRIAL = 4682;
        public const int STRING_MAKE_ROOT_ITEM = 4683;
        public const int STRING_NOT_ACTIVATED = 4684;
        public const int STRING_SEND_STATISTIC = 4685;
        public const int STRING_ATTACH_DEVICE_PRIORITY = 4686;
        public const int STRING_ACTIVATION_REQUIRED = 4687;
        public const int STRING_ATTACH_ERROR = 4688;
        public const int STRING_INVALID = 4689;
        public const int STRING_NEW_PROTECTDISC = 4690;
        public const int STRING_MEDIA_CODE = 4691;
        public const int STRING_INCORRECT_SETTINGS = 4692;
        public const int STRING_UNABLE_MOUNT_BROKEN = 4693;
        public const int STRING_ERRORMOUNT_IDETOIDE = 4694;
        public const int STRING_AVAILIBLE_DATA_SERVERS = 4695;
        public const int STRING_SECURITY = 4696;
        public const int STRING_SEND_STATISTIC_NOTE = 4697;
        public const int STRING_NEWDISC = 4698;
        public const int STRING_CONTINUEDISC = 4699;
        public const int STRING_NEW_ISCSI_TARGET = 4700;
        public const int STRING_ADDING_SERVER = 4701;
        public const int STRING_PENDING = 4702;
        public const int STRING_CLIENTS = 4703;
        public const int STRING_SERVERS = 4704;
        public const int STRING_REINSTALL_APPLICATION = 4705;
        public const int STRING_ERROR_EMPTY_PASSWORD = 4706;

        public const int STRING_INSTANCES = 4707;
        public const int STRING_ROLE = 4708;
        public const int STRING_STATUS_DETAILS = 4709;
        public const int STRING_DEPLOYMENT = 4710;
        public const int STRING_APPLICATION_TYPE = 4711;
        public const int STRING_DT = 4712;
        public const int STRING_ERROR_EMPTY_LOGIN = 4713;
        public const int STRING_ISCSI_TARGETS = 4714;

        public const int STRING_RESTART_WARNING = 4715;
        public const int STRING_INCORRECT_CHAR = 4716;

        public const int STRING_USE_NAMESPACE_EXT = 4717;
        public const int STRING_INVALIDE_MAXCONNECTIONS = 4718;
        public const int STRING_ISCSI_CATALOG = 4719;
        public const int STRING_MUST_HAVE_ONE_DT_DRIVE = 4720;
        public const int STRING_CANNOT_CONNECT_AND_SHARE = 4721;
        public const int STRING_ALREADY_CONNECTED = 4722;
        public const int STRING_CLEAR_FAILED_TASKS = 4723;
        public const int STRING_ERR_CANT_INSTALL_ON_HOST = 4725;
        public const int STRING_DEPL_APP = 4726;

        /// <summary>
        /// The STRING_STATE_ values are far from consecutive: SUCCEEDED 4729, ACT_FAILED 4736,
        /// FAILED 4737 and IN_PROGRESS 4763, so the states cannot be read as one range.
        /// </summary>
        public const int STRING_STATE_SUCCEEDED = 4729;

        public const int STRING_STATE_ACT_FAILED = 4736;
        public const int STRING_STATE_FAILED = 4737;

        /// <summary>
        /// STRING_ERR_ runs from STRING_ERR_SUCCESS 4738 to STRING_ERR_ENTER_ADRESS 4757 with only
        /// 4754 skipped, so nineteen names fill twenty numbers. STRING_ERR_CANT_INSTALL_ON_HOST at
        /// 4725 shares the prefix but lies outside the run.
        /// </summary>
        public const int STRING_ERR_SUCCESS = 4738;
        public const int STRING_ERR_SRV_OPERATION = 4739;
        public const int STRING_ERR_COPY_FILES = 4740;
        public const int STRING_ERR_REG_SERVICE = 4741;
        public const int STRING_ERR_START_SERVICE = 4742;
        public const int STRING_ERR_LOG_ON = 4743;
        public const int STRING_ERR_CHECK_SECURITY = 4744;
        public const int STRING_ERR_ACCESS_DENIED = 4745;
        public const int STRING_ERR_CONNECT = 4746;
        public const int STRING_ERR_CHECK_ADRESS = 4747;
        public const int STRING_ERR_SETUP = 4748;
        public const int STRING_ERR_SETUP_CANCELED = 4749;
        public const int STRING_ERR_TIMEOUT = 4750;
        public const int STRING_ERR_ALREADY_INSTALLED = 4751;
        public const int STRING_ERR_REJECTED_BY_SERVER = 4752;
        public const int STRING_ERR_ANOTHER_SETUP = 4753;
        public const int STRING_ERR_WRONG_OS = 4755;
        public const int STRING_ERR_GUI_IS_RUNNING = 4756;
        public const int STRING_ERR_ENTER_ADRESS = 4757;
        public const int STRING_USE_AUTH = 4758;
        public const int STRING_SAVE_AUTH = 4759;
        public const int STRING_LICENSE_DATA_SAVE_ERROR = 4760;

        /// <summary>
        /// The multisession names are spread out: STRING_MULTISESSION_ISO 4489,
        /// STRING_MULTISESSION_MDX 4761, STRING_MULTISESSION_APE 4762 and
        /// STRING_MULTISESSION_ISO_FROM_IMAGE 4778.
        /// </summary>
        public const int STRING_MULTISESSION_MDX = 4761;
        public const int STRING_MULTISESSION_APE = 4762;

        public const int STRING_STATE_IN_PROGRESS = 4763;
        public const int STRING_ACTION_UNINSTALL = 4764;

        public const int STRING_ACTION_INST_CLIENT = 4765;
        public const int STRING_ACTION_INST_SERVER = 4766;

        public const int STRING_TASK = 4767;

        public const int STRING_SELECT_DEVICE = 4768;
        public const int STRING_FOR_ALL_ITEMS = 4769;

        public const int STRING_ATTACH_TO_PANEL = 4770;
        public const int STRING_CUE_NOT_FOUND = 4771;
        public const int STRING_CLEAR_CACHE_ASK = 4772;
        public const int STRING_MEDIA_INFO = 4773;
        public const int STRING_ENABLE_MEDIA_INFO_PANEL = 4774;
        /// <summary>
        /// The media-info panel side options LEFT 4775 and RIGHT 4776 are consecutive and follow
        /// the enable switch at 4774.
        /// </summary>
        public const int STRING_SHOW_MI_PANEL_LEFT = 4775;
        public const int STRING_SHOW_MI_PANEL_RIGHT = 4776;
        public const int STRING_CLEAR_CACHE_INFO = 4777;
        public const int STRING_MULTISESSION_ISO_FROM_IMAGE = 4778;
        public const int STRING_AUDIO_ISO_FROM_IMAGE = 4779;
        public const int STRING_MORE = 4780;
        public const int STRING_SWITCH_WIDGET_PANEL = 4781;
        public const int STRING_HIDE_WIDGET = 4782;
        public const int STRING_IMAGES = 4783;

        /// <summary>
        /// 4784 is skipped between STRING_IMAGES 4783 and STRING_START_WORKING_CATPION 4785.
        /// </summary>
        public const int STRING_START_WORKING_CATPION = 4785;
        public const int STRING_START_WORKING_DESCRIPTION = 4786;

        public const int STRING_IMAGE_INFO_C = 4787;
        public const int STRING_PAID = 4788;
        public const int STRING_UNPAID = 4789;
        public const int STRING_CDDVD_DEVICES = 4790;
        public const int STRING_ADDSERVER = 4791;
        public const int STRING_SHARE = 4792;
        public const int STRING_NET_FRAMEWORK_NOT_INSTALLED = 4793;
        public const int STRING_NET_FRAMEWORK_DOWNLOAD_ASK = 4794;
        public const int STRING_START_ASTROBURN_PRO_ASK = 4795;
        /// <summary>
        /// The captions and descriptions alternate kind: NEWDISC_CAPTION 4796, CONTINUEDISC_CAPTION
        /// 4797, NEWDISC_DESCRIPTION 4798, CONTINUEDISC_DESCRIPTION 4799, so each description is
        /// its caption plus 2. The plain STRING_NEWDISC and STRING_CONTINUEDISC are 4698 and 4699.
        /// </summary>
        public const int STRING_NEWDISC_CAPTION = 4796;
        public const int STRING_CONTINUEDISC_CAPTION = 4797;
        public const int STRING_NEWDISC_DESCRIPTION = 4798;
        public const int STRING_CONTINUEDISC_DESCRIPTION = 4799;
        public const int STRING_NET_FRAMEWORK_CHECKING = 4800;
        public const int STRING_SERVICE_NOT_RUNNING_COMMON = 4801;
        public const int STRING_SERVICE_DISABLED_COMMON = 4802;
        public const int STRING_LOCAL_DEVICES = 4803;
        public const int STRING_REMOTE_DEVICES = 4804;
        public const int STRING_NO_SHARED_DEVICES = 4805;
        public const int STRING_BUSY = 4806;
        public const int STRING_EXIST = 4807;
        public const int STRING_SERVERS_COLUMN = 4808;
        public const int STRING_NO_SERVERS_ADDED = 4809;

        public const int STRING_CREATE_IMAGE_FILE = 4810;
        public const int STRING_FAILED_CREATE_IMAGE_FILE = 4811;

        public const int STRING_START_PRODUCT_ASK = 4812;
        // mswidget start screen strings
        public const int MSWIDGET_TOP_RATED = 4813;
        /// <summary>
        /// The MSWIDGET_ start-screen entries run contiguously from 4813 to 4852. The VIEW_ALL
        /// button names are 4816 to 4818, while the VIEW_ALL title names are 4824 and 4825.
        /// </summary>
        public const int MSWIDGET_MOST_PLAYED = 4814;
        public const int MSWIDGET_LIST_MODE_SWITCHER_LABEL = 4815;
        public const int MSWIDGET_NEWS_VIEW_ALL_BUTTON = 4816;
        public const int MSWIDGET_REVIEWS_VIEW_ALL_BUTTON = 4817;
        public const int MSWIDGET_TOPRATED_VIEW_ALL_BUTTON = 4818;
        public const int MSWIDGET_LOADING = 4819;
        public const int MSWIDGET_GAME_NEWS_TITLE = 4820;
        public const int MSWIDGET_GAME_REVIEWS_TITLE = 4821;
        public const int MSWIDGET_REVIEWS = 4822;
        public const int MSWIDGET_GAME_LATEST_NEWS_TITLE = 4823;
        public const int MSWIDGET_NEWS_TITLE_VIEW_ALL = 4824;
        public const int MSWIDGET_GAMELIST_TITLE_VIEW_ALL = 4825;
        /// <summary>
        /// The three-letter month names are contiguous and in calendar order from MSWIDGET_JAN 4826
        /// to MSWIDGET_DEC 4837, so month number m maps to 4825 + m: May, month 5, gives 4830 =
        /// MSWIDGET_MAY.
        /// </summary>
        public const int MSWIDGET_JAN = 4826;
        public const int MSWIDGET_FEB = 4827;
        public const int MSWIDGET_MAR = 4828;
        public const int MSWIDGET_APR = 4829;
        public const int MSWIDGET_MAY = 4830;
        public const int MSWIDGET_JUN = 4831;
        public const int MSWIDGET_JUL = 4832;
        public const int MSWIDGET_AUG = 4833;
        public const int MSWIDGET_SEP = 4834;
        public const int MSWIDGET_OCT = 4835;
        public const int MSWIDGET_NOV = 4836;
        public const int MSWIDGET_DEC = 4837;
        /// <summary>
        /// The full month names are not in calendar order by value. JANUARY to APRIL are 4838 to
        /// 4841, JUNE takes 4842, AUGUST to DECEMBER take 4843 to 4847, and MAYAB and JULY come
        /// last at 4848 and 4849. So 4837 + m holds only for m from 1 to 4: for m = 5, 4837 + 5 =
        /// 4842 is MSWIDGET_JUNE.
        /// </summary>
        public const int MSWIDGET_JANUARY = 4838;
        public const int MSWIDGET_FEBRUARY = 4839;
        public const int MSWIDGET_MARCH = 4840;
        public const int MSWIDGET_APRIL = 4841;
        public const int MSWIDGET_JUNE = 4842;
        public const int MSWIDGET_AUGUST = 4843;
        public const int MSWIDGET_SEPTEMBER = 4844;
        public const int MSWIDGET_OCTOBER = 4845;
        public const int MSWIDGET_NOVEMBER = 4846;
        public const int MSWIDGET_DECEMBER = 4847;
        public const int MSWIDGET_MAYAB = 4848;
        public const int MSWIDGET_JULY = 4849;
        /// <summary>
        /// MSWIDGET_USERS 4850 and the two no-connection entries at 4851 and 4852 close the
        /// contiguous MSWIDGET_ run before the STRING_DTNET_ block.
        /// </summary>
        public const int MSWIDGET_USERS = 4850;
        public const int MSWIDGET_NO_INTERNET_CONNECTION_TITLE = 4851;
        public const int MSWIDGET_NO_INTERNET_CONNECTION_SUMMARY = 4852;

        // DTNetManager strings
        public const int STRING_DTNET_HTTP_SERVER_HTTP_PORT = 4853;
        /// <summary>
        /// The DTNET_HTTP_SERVER_ and DTNET_CERT_GEN_ entries run without gaps from 4853 to 4875
        /// and the DTNET_ mount and target entries continue to 4896;
        /// STRING_MAX_VIRTUAL_DRIVE_COUNT_ERR 4897 and STRING_DEVICE_IS_IN_USE 4898 close the block
        /// under other names.
        /// </summary>
        public const int STRING_DTNET_HTTP_SERVER_HTTPS_PORT = 4854;
        public const int STRING_DTNET_HTTP_SERVER_CERT_PATH = 4855;
        public const int STRING_DTNET_HTTP_SERVER_CERT_PWD = 4856;
        public const int STRING_DTNET_HTTP_SERVER_ADMIN_NAME = 4857;
        public const int STRING_DTNET_HTTP_SERVER_ADMIN_PWD = 4858;
        public const int STRING_DTNET_HTTP_SERVER_SETTINGS = 4859;
        public const int STRING_DTNET_HTTP_SERVER_ENABLE = 4860;
        public const int STRING_DTNET_HTTP_SERVER_HTTP = 4861;
        public const int STRING_DTNET_HTTP_SERVER_HTTPS = 4862;
        public const int STRING_DTNET_HTTP_SERVER_CERT_OPEN = 4863;
        public const int STRING_DTNET_HTTP_SERVER_CERT_GENERATE = 4864;
        /// <summary>
        /// After the dialog title at 4865 the field labels run HOST 4866, PWD 4867, then COUNTRY to
        /// EMAIL at 4868 to 4873; STRING_DTNET_CERT_GEN_FINAL_PATH is 4926, outside this block.
        /// </summary>
        public const int STRING_DTNET_CERT_GEN_DLG_TITLE = 4865;
        public const int STRING_DTNET_CERT_GEN_DLG_HOST = 4866;
        public const int STRING_DTNET_CERT_GEN_DLG_PWD = 4867;
        public const int STRING_DTNET_CERT_GEN_DLG_COUNTRY = 4868;
        public const int STRING_DTNET_CERT_GEN_DLG_STATE = 4869;
        public const int STRING_DTNET_CERT_GEN_DLG_LOCALITY = 4870;
        public const int STRING_DTNET_CERT_GEN_DLG_ORGANIZATION = 4871;
        public const int STRING_DTNET_CERT_GEN_DLG_UNIT = 4872;
        public const int STRING_DTNET_CERT_GEN_DLG_EMAIL = 4873;
        public const int STRING_DTNET_CERT_GEN_FAILED = 4874;
        public const int STRING_DTNET_CERT_GEN_IN_PROCESS = 4875;
        public const int STRING_DTNET_MOUNT_PHYSICAL_DEVICE = 4876;
        public const int STRING_DTNET_MOUNT_VIRTUAL_DEVICE = 4877;
        public const int STRING_DTNET_PHYSICAL_DEVICE = 4878;
        public const int STRING_DTNET_VIRTUAL_DEVICE = 4879;
        public const int STRING_DTNET_MOUNT_VIRTUAL_PATH = 4880;
        public const int STRING_DTNET_COMM_TARG_PARAMS = 4881;
        public const int STRING_DTNET_SPEC_TARG_ALIAS_NAME = 4882;
        public const int STRING_DTNET_STORAGE_TYPE = 4883;
        public const int STRING_DTNET_SELECT_STORAGE_TYPE = 4884;
        public const int STRING_DTNET_TARGET_WITH_NAME_EXISTS = 4885;
        public const int STRING_DTNET_VIRTUAL_DEVICE_MOUNT = 4886;
        public const int STRING_DTNET_VIRTUAL_DEVICE_MOUNT_SPEC = 4887;
        public const int STRING_DTNET_ADD_AND_MOUNT_TARGET = 4888;
        public const int STRING_DTNET_PHYSICAL_DEVICE_MOUNT = 4889;
        public const int STRING_DTNET_PHYSICAL_DEVICE_MOUNT_SPEC = 4890;
        public const int STRING_DTNET_PHYSICAL_DEVICE_LABEL = 4891;
        public const int STRING_DTNET_PHYSICAL_DEVICE_ID = 4892;
        public const int STRING_DTNET_TARGET_UPDATE_FAIL = 4893;
        public const int STRING_DTNET_REMOVE_ALL_TARGETS = 4894;
        public const int STRING_DTNET_REMOVE_ALL_TARGETS_CONFIRM = 4895;
        public const int STRING_DTNET_REMOVE_ALL_TARGETS_PROCESS = 4896;
        public const int STRING_MAX_VIRTUAL_DRIVE_COUNT_ERR = 4897;
        public const int STRING_DEVICE_IS_IN_USE = 4898;

        // MSWidget 2
        public const int MSWIDGET_CLOSE = 4899;
        /// <summary>
        /// MSWIDGET_CLOSE 4899 and MSWIDGET_LATEST_NEWS 4900 continue numerically from
        /// STRING_DEVICE_IS_IN_USE 4898; MSWIDGET_LATEST_NEWS is separate from
        /// MSWIDGET_GAME_LATEST_NEWS_TITLE at 4823.
        /// </summary>
        public const int MSWIDGET_LATEST_NEWS = 4900;
        public const int STRING_REMOVE = 4901;

        // DTNetManager strings
        public const int STRING_DTNET_MOUNT_VHD_PATH = 4902;
        /// <summary>
        /// The DTNET_ VHD entries take 4902 to 4906, after STRING_REMOVE at 4901 and apart from the
        /// other DTNET_ entries that end at 4896.
        /// </summary>
        public const int STRING_DTNET_MOUNT_VHD_DEVICE = 4903;
        public const int STRING_DTNET_VHD_DEVICE = 4904;
        public const int STRING_DTNET_VHD_MOUNT = 4905;
        public const int STRING_DTNET_VHD_MOUNT_SPEC = 4906;

        public const int STRING_CHAP_AUTH_FAILED = 4907;

        /// <summary>
        /// Listed out of value order: MSWIDGET_IMAGE_NOT_FOUND is 4910 but appears before 4908 and
        /// 4909, and 4912 is declared later, after 4919. In value order this stretch reads 4907,
        /// 4908, 4909, 4910, 4911, 4912, 4913 with no gaps.
        /// </summary>
        public const int MSWIDGET_IMAGE_NOT_FOUND = 4910;
        public const int STRING_DTNET_INTERFACE_LANGUAGE = 4908;

        public const int STRING_ISCSI_TARGET_INSUFRESOURCES = 4909;
        public const int STRING_ISCSI_TARGET_MAXCONN_WARNING = 4911;

        /// <summary>
        /// MSWIDGET_START_TITLE through MSWIDGET_START_PRIVACY_TEXT take 4913 to 4916 in steps of
        /// one, despite the blank lines between them.
        /// </summary>
        public const int MSWIDGET_START_TITLE = 4913;


        public const int MSWIDGET_START_FICHES = 4914;


        public const int MSWIDGET_START_SUMMARY = 4915;



        public const int MSWIDGET_START_PRIVACY_TEXT = 4916;


        /// <summary>
        /// STRING_ENABLE_IMAGE_INFO 4917 and its _TIP 4918 form a pair with the tip one above.
        /// </summary>
        public const int STRING_ENABLE_IMAGE_INFO = 4917;
        public const int STRING_ENABLE_IMAGE_INFO_TIP = 4918;
        public const int STRING_ERR_LOCKED_IMAGE = 4919;
        /// <summary>
        /// STRING_ISCSI_TARGET_FAILED_TO_GET_OPTS is 4912, declared here after 4919 although its
        /// value lies between 4911 and 4913; the next two ISCSI_TARGET_ entries continue at 4920
        /// and 4921.
        /// </summary>
        public const int STRING_ISCSI_TARGET_FAILED_TO_GET_OPTS = 4912;
        public const int STRING_ISCSI_TARGET_FAILED_TO_CHECK_ERR = 4920;
        public const int STRING_ISCSI_TARGET_FAILED_TO_BIND = 4921;

        public const int STRING_TARGET_SOURCE_EXISTS = 4922;
        public const int STRING_CONFIRM_REMOVE_TARGET = 4923;
        public const int STRING_DTTARGET_SMALL_NO_MAX_SRV_CONN = 4924;
        /// <summary>
        /// STRING_FORMAT_FAT32 4925 shares the STRING_FORMAT_ prefix with ISO, BWT and CDI at 4195
        /// to 4197 but not their range.
        /// </summary>
        public const int STRING_FORMAT_FAT32 = 4925;

        public const int STRING_DTNET_CERT_GEN_FINAL_PATH = 4926;
        public const int STRING_DELETE_DEVICE = 4927;

        public const int STRING_REMOVING = 4928;
        public const int STRING_CONNECTING = 4929;
        /// <summary>
        /// MSWIDGET_AGREE, NO_THANKS, AUTO_CHOICE and PRIVACY_POLICY take 4930 to 4933 inside the
        /// STRING_ run; MSWIDGET_PRIVACY_POLICY is separate from IDS_PRIVACY_POLICY 8796 and
        /// IDS_PRIVACY_POLICY_INSTALL 6404.
        /// </summary>
        public const int MSWIDGET_AGREE = 4930;
        public const int MSWIDGET_NO_THANKS = 4931;
        public const int MSWIDGET_AUTO_CHOICE = 4932;
        public const int MSWIDGET_PRIVACY_POLICY = 4933;
        public const int STRING_DISCONNECTING = 4934;
        /// <summary>
        /// The buy, serial and trial prompts run from 4935 to 4954 without gaps. A tip can sit
        /// before its phrase (ENTER_SERIAL_TIP 4936, ENTER_SERIAL 4937), right after it
        /// (USE_OLDER_VERSION 4943, its TIP 4944) or two after it (REVOKE_PC 4947, REVOKE_PC_TIP
        /// 4949), so no fixed offset links a phrase to its tip.
        /// </summary>
        public const int STRING_BUY_TIP = 4935;
        public const int STRING_ENTER_SERIAL_TIP = 4936;
        public const int STRING_ENTER_SERIAL = 4937;
        public const int STRING_CONTINUE_TRIAL_TIP = 4938;
        public const int STRING_TRIAL_WARNING = 4939;
        public const int STRING_TRIAL_EXPIRED = 4940;
        public const int STRING_NO_UPDATES = 4941;
        public const int STRING_USE_LATEST_VERSION = 4942;
        public const int STRING_USE_OLDER_VERSION = 4943;
        public const int STRING_USE_OLDER_VERSION_TIP = 4944;
        public const int STRING_FREE_UPDATES_EXPIRED = 4945;
        public const int STRING_NO_FREE_INSTACES = 4946;
        public const int STRING_REVOKE_PC = 4947;
        public const int STRING_REVOKE_MULTI_PC_TIP = 4948;
        public const int STRING_REVOKE_PC_TIP = 4949;
        public const int STRING_BUY_ADDITIONAL_INST = 4950;
        public const int STRING_SKIP_THIS_VERSION = 4951;
        public const int STRING_REMIND_ME_LATER = 4952;
        public const int STRING_INSTALL_UPDATE = 4953;
        public const int STRING_BUY_UPDATE = 4954;

        /// <summary>
        /// STRING_BUY_ADDITIONAL_PC 4955 and IDS_BUY_ADDITIONAL_PC 9264 are separate constants, as
        /// is STRING_BUY_ADDITIONAL_INST at 4950.
        /// </summary>
        public const int STRING_BUY_ADDITIONAL_PC = 4955;
        public const int STRING_REVOKE_ONE_OF_PCS = 4956;
        public const int STRING_REVOKE_ONE_PC = 4957;
        public const int STRING_DOWNLOAD_OLDER_VERSION = 4958;
        public const int STRING_BUY_INTERNATIONAL_LICENSE = 4959;

        /// <summary>
        /// The pair and its _TIP sit at 4960 and 4961; 4966 is skipped between
        /// STRING_NOT_SUPPROTED_MOUNT 4965 and STRING_VIRTUAL_HDD_DEVICES 4967.
        /// </summary>
        public const int STRING_INVALID_DEV_PARAMETERS = 4960;
        public const int STRING_INVALID_DEV_PARAMETERS_TIP = 4961;
        public const int STRING_SERVICE_STOPPED = 4962;
        public const int STRING_REMOVE_ALL_DEVICES = 4963;
        public const int STRING_CONFIRM_REMOVE_ALL = 4964;
        public const int STRING_NOT_SUPPROTED_MOUNT = 4965;

        public const int STRING_VIRTUAL_HDD_DEVICES = 4967;
        public const int STRING_VIRTUAL_ODD_DEVICES = 4968;
        public const int STRING_ADD_VIRTUAL_DRIVE_AND_MOUNT = 4969;
        /// <summary>
        /// This analytics entry at 4970 and its _TIP at 4974 are four apart, with mount and device
        /// entries between them; STRING_ALLOW_ANALITYCS at 9137 is another constant.
        /// </summary>
        public const int STRING_ALLOW_GOOGLE_ANALITYCS = 4970;
        public const int STRING_MOUNT_TO_SCSI = 4971;
        public const int STRING_MOUNT_TO_SCSI_C = 4972;
        public const int STRING_MAX_VIRTUAL_DEVICE_ADDED = 4973;
        public const int STRING_ALLOW_GOOGLE_ANALITYCS_TIP = 4974;
        public const int STRING_WRITABLE_VIRTUAL_DEVICES = 4975;

        public const int STRING_ALL_PCS_INUSE = 4976;
        public const int STRING_GET_PC_COMMERCIAL = 4977;
        public const int STRING_GET_PC_PERSONAL = 4978;
        public const int STRING_REVOKE_ONE_OF_ACTIVATED = 4979;
        public const int STRING_I_WANT_ADD_LICENSE = 4980;
        public const int STRING_I_WANT_ADD_LICENSE_PC = 4981;
        public const int STRING_EASY_TOOL = 4982;

        /// <summary>
        /// The TARGETS_SETTINGS trio runs 4983 to 4985; STRING_TARGETS at 4561 is unrelated by
        /// value.
        /// </summary>
        public const int STRING_TARGETS_SETTINGS = 4983;
        public const int STRING_TARGETS_SETTINGS_NUMBER_OF = 4984;
        public const int STRING_TARGETS_SETTINGS_ZERO = 4985;


        public const int STRING_LICENSE_FREE_INFO = 4986;


        /// <summary>
        /// The STRING_ run ends at STRING_EVALUATE_DESCRIPTION_LINE2 4992; the form without LINE1
        /// or LINE2, STRING_EVALUATE_DESCRIPTION, is 9169.
        /// </summary>
        public const int STRING_FIND_ISCSI_SERVERS = 4987;
        public const int STRING_SEARCH_SERVERS_DOTS = 4988;
        public const int STRING_FAILED_TO_INSTALL_SPTD = 4989;
        public const int STRING_GET_FULL_VERSION_APP = 4990;
        public const int STRING_EVALUATE_DESCRIPTION_LINE1 = 4991;
        public const int STRING_EVALUATE_DESCRIPTION_LINE2 = 4992;

        /// <summary>
        /// The IDS_ run starts again at 8000 and climbs in file order to 9365, with irregular gaps
        /// (8007 and 8008, 8012 to 8021 and so on) and with STRING_ and STR_ names mixed in, such
        /// as STRING_ENGINE_ERROR 8332, STRING_OS 8406 and STR_REWRITE_MBR 9017.
        /// </summary>
        public const int IDS_FREE_SPACE = 8000;
        public const int IDS_USED_SPACE = 8001;
        public const int IDS_FILES_COUNT = 8002;
        public const int IDS_FOLDERS_COUNT = 8003;
        public const int IDS_SIZE = 8004;
        public const int IDS_FULL_SIZE = 8005;
        public const int IDS_AVAILABLE_SPACE = 8006;
        public const int IDS_EXPLORER_BAR = 8009;
        public const int IDS_INFO_BAR = 8010;
        public const int IDS_BASE_INFO = 8011;
        public const int IDS_WRITE_SPEEDS_C = 8022;
        public const int IDS_BASE_OPTIONS = 8030;
        public const int IDS_FAILD_TO_ERASE = 8042;
        public const int IDS_FINALIZE = 8043;
        public const int IDS_BURN_FILES_ASK = 8051;
        public const int IDS_BURN_PROGRESS = 8054;
        public const int IDS_FINALIZED_DISK = 8057;
        public const int IDS_ON_DISK_SIZE = 8058;
        public const int IDS_MORE_SPACE = 8060;
        public const int IDS_CLEAR_TREE = 8067;
        public const int IDS_ACTION = 8069;
        public const int IDS_DEVICES_INFO = 8072;
        public const int IDS_BURN = 8073;
        public const int IDS_BURN_FILE_TO_DISK = 8074;
        public const int IDS_SAVE_TO_ISO = 8075;
        public const int IDS_CLEAR_TREE_ASK = 8079;
        public const int IDS_IMPORT_TRACK = 8080;
        public const int IDS_WAIT_IMPORT_FILES = 8081;
        public const int IDS_EJECT_DISK = 8089;
        /// <summary>
        /// The toolbar tips run 8095 to 8104 in steps of one, but they do not keep one offset to
        /// their commands: DEVICES_INFO through SAVE_TO_ISO (8072 to 8075) have their tips 25
        /// above, so 8072 + 25 = 8097, while CLEAR_TREE 8067 has its tip 28 above and EJECT_DISK
        /// 8089 only 15 above.
        /// </summary>
        public const int IDS_CLEAR_TREE_TIP = 8095;
        public const int IDS_EXIT_TIP = 8096;
        public const int IDS_DEVICES_INFO_TIP = 8097;
        public const int IDS_BURN_TIP = 8098;
        public const int IDS_BURN_FILE_TO_DISK_TIP = 8099;
        public const int IDS_SAVE_TO_ISO_TIP = 8100;
        public const int IDS_ERASE_DISK_TIP = 8101;
        public const int IDS_REFRESH_M_TIP = 8102;
        public const int IDS_ABOUT_TIP = 8103;
        public const int IDS_EJECT_DISK_TIP = 8104;
        /// <summary>
        /// NO_EMULATION 8109, the three floppy entries 8110 to 8112 and HD_EMULATION 8113 are
        /// consecutive; FLOPPY_12, _14 and _28 are 8110, 8111 and 8112, so the digits in those
        /// names do not give the value.
        /// </summary>
        public const int IDS_NO_EMULATION = 8109;
        public const int IDS_FLOPPY_12 = 8110;
        public const int IDS_FLOPPY_14 = 8111;
        public const int IDS_FLOPPY_28 = 8112;
        public const int IDS_HD_EMULATION = 8113;
        public const int IDS_AUTHOR = 8114;
        public const int IDS_TITLE = 8115;
        public const int IDS_PAUSE = 8116;
        public const int IDS_PLANNED_SPACE = 8142;
        public const int IDS_EXCEEDED_SPACE = 8143;
        public const int IDS_FAILD_TO_ADD_FILES_ASK = 8146;
        public const int IDS_UNABLE_BURN_IMAGE = 8147;
        public const int IDS_INPUT_PASSWORD_C = 8148;
        public const int IDS_BURN_DIALOG = 8154;
        public const int IDS_IMAGE_C = 8155;
        public const int IDS_BIG_FILES_ON_ISO9660 = 8157;
        public const int IDS_2GB_BIG_FILES_ON_ISO9660 = 8158;
        public const int IDS_COMPLETE_ERASE = 8161;
        public const int IDS_CANCELING = 8162;
        public const int IDS_VERSION = 8178;
        public const int IDS_JUST_FOLDERS = 8182;
        public const int IDS_ISO_NAMES = 8189;
        /// <summary>
        /// IDS_FINALIZED_DISK_ with a trailing underscore is 8191, a different constant from
        /// IDS_FINALIZED_DISK 8057 and IDS_FINALIZED 8513.
        /// </summary>
        public const int IDS_FINALIZED_DISK_ = 8191;
        public const int IDS_DISK_NOT_EMPTY = 8192;
        public const int IDS_NO_DISK_INSERTED = 8193;
        public const int IDS_DISK_COPY = 8194;
        public const int IDS_DISK_COPY_TIP = 8195;
        public const int IDS_OUT_FILENAME_C = 8206;
        public const int IDS_GRAB_DISK_DIALOG = 8207;
        public const int IDS_SAVE_TO_ISO_PROGRESS = 8209;
        public const int IDS_SUPPORT_REQUEST = 8212;
        public const int IDS_EMAIL_C = 8216;
        public const int IDS_LICENSE_INFO_PPP = 8223;
        public const int IDS_LICENSE_INFO = 8224;
        public const int IDS_REGISTER = 8225;
        public const int IDS_INPUT_SERIAL_AND_EMAIL = 8226;
        /// <summary>
        /// IDS_INVALID_SERIAL 8227 is separate from IDS_SERVER_INVALID_SERIAL 7506.
        /// </summary>
        public const int IDS_INVALID_SERIAL = 8227;
        public const int IDS_REG_SUCCESS = 8228;
        public const int IDS_REG_ERROR = 8229;
        public const int IDS_ERR_NO_DEVICE = 8235;
        public const int IDS_ERR_TREE_EMPTY = 8236;
        public const int IDS_ERR_FINALIZED_DISC = 8238;
        public const int IDS_ERR_LOCKED_DISC = 8239;
        public const int IDS_FILE_SAVE_AS = 8241;
        public const int IDS_FILE_OPEN_TIP = 8242;
        public const int IDS_FILE_SAVE_TIP = 8243;
        public const int IDS_FILE_SAVE_AS_TIP = 8244;
        public const int IDS_PROJECT_FILTER = 8245;
        /// <summary>
        /// IDS_CONFIRM_SAVE 8246 and IDS_CONFIRM_SAVE_BEFORE_EXIT 8247 have STRING_ twins at 4501
        /// and 4500, in the opposite order.
        /// </summary>
        public const int IDS_CONFIRM_SAVE = 8246;
        public const int IDS_CONFIRM_SAVE_BEFORE_EXIT = 8247;
        public const int IDS_NOT_FORMATED_DISK = 8248;
        public const int IDS_ERR_NOT_FORMATED_DISC = 8249;
        public const int IDS_FILE_NEW_TIP = 8251;
        public const int IDS_COLUMN_LENGTH = 8253;
        public const int IDS_MOVE_UP = 8254;
        public const int IDS_MOVE_DOWN = 8255;
        public const int IDS_ERR_NO_CD_FOR_AUDIO = 8257;
        public const int IDS_CAPTION = 8258;
        public const int IDS_CD_REQUIRED = 8259;
        public const int IDS_EXCEEDED_TIME = 8260;
        public const int IDS_TRACKS_COUNT = 8261;
        public const int IDS_PLANNING_TIME = 8262;
        public const int IDS_FULL_TIME = 8263;
        public const int IDS_FREE_SIZE = 8267;
        public const int IDS_FREE_TIME = 8268;
        public const int IDS_SET_BOOT_IMAGE = 8269;
        public const int IDS_TEMP_FOLDER = 8273;
        public const int IDS_CLEAR_ON_FINISH = 8274;
        public const int IDS_INSERT_BLANK_DISK = 8275;
        public const int IDS_EMPTY_DISK_CAP = 8276;
        public const int IDS_PHONE_MODE = 8277;
        public const int IDS_PROCESSING = 8278;
        public const int IDS_FILES_RENAMED = 8280;
        public const int IDS_AUDIO_CD = 8283;
        public const int IDS_JUST_PICKEDUP = 8288;
        public const int IDS_UNABLE_FROM_SAME_MEDIA = 8289;
        public const int IDS_NOTADDED_AUDIOFILE = 8290;
        public const int IDS_DELETE_FILES_AFTER_BURN = 8292;
        public const int IDS_CANNOT_GET_WRITE_SPEEDS = 8297;
        public const int IDS_BURN_IMAGE_TO_DISK = 8298;
        public const int IDS_BURN_PROJECT_TO_DISK = 8299;
        public const int IDS_UNABLE_BURN_UDF = 8302;
        public const int IDS_LOCK_PANELS = 8304;
        public const int IDS_CLOSE_ON_FINISH = 8305;
        public const int IDS_EMPTY_DISK = 8308;
        public const int IDS_LANGUAGE_C = 8309;
        public const int IDS_SKIN_C = 8310;
        public const int IDS_TREE = 8311;
        public const int IDS_START_BURN = 8312;
        public const int IDS_BROWSE = 8313;
        public const int IDS_MINIMIZE = 8314;
        public const int IDS_TO_TRAY = 8315;
        public const int IDS_SKIN_CHANGE_INFO = 8316;
        public const int IDS_IMPORT_FROM_IMAGE = 8317;
        /// <summary>
        /// The _C forms IDS_FREE_SPACE_C to IDS_PLANNED_SPACE_C are contiguous at 8318 to 8321,
        /// while their plain forms are spread out at 8000, 8001, 8060 and 8142, so neither set can
        /// be reached from the other by one offset.
        /// </summary>
        public const int IDS_FREE_SPACE_C = 8318;
        public const int IDS_USED_SPACE_C = 8319;
        public const int IDS_MORE_SPACE_C = 8320;
        public const int IDS_PLANNED_SPACE_C = 8321;
        public const int IDS_BUY = 8322;
        public const int IDS_MY_PURCHASES = 8323;
        public const int IDS_NO_DEVICES_FOUND = 8324;
        public const int IDS_OPTIONS_C = 8325;
        public const int IDS_EDITION_FIELD = 8326;
        public const int IDS_ALREADY_STARTED = 8327;
        public const int IDS_PREPARE_BURN = 8328;
        public const int IDS_CREATE_NEW_PROJECT = 8329;
        public const int IDS_DISC_ERASING_CCC = 8330;
        public const int IDS_PICKUP_ASK = 8331;
        /// <summary>
        /// STRING_ENGINE_ERROR 8332, STRING_VALIDATE 8333 and STRING_TRIAL_EXP_MSG 8335 use the
        /// STRING_ prefix inside the IDS_ run; no constant takes 8334, and STRING_TRIAL_EXP_WARNING
        /// at 4679 is separate.
        /// </summary>
        public const int STRING_ENGINE_ERROR = 8332;
        public const int STRING_VALIDATE = 8333;
        public const int STRING_TRIAL_EXP_MSG = 8335;
        public const int IDS_CHANGE_INSTALL_NAME = 8336;
        public const int IDS_BUY_NOW_ITEM = 8337;
        public const int IDS_FAILD_SAVE = 8338;
        public const int IDS_NOTADDED_SELECTEDFILE = 8339;
        public const int IDS_IMPORT_FROM_IMG = 8340;
        public const int IDS_OPEN_IMAGE = 8341;
        public const int IDS_BURN_PROJECT = 8342;
        public const int IDS_LEADOUT = 8343;
        public const int IDS_TRACK_TYPE_C = 8344;
        public const int IDS_CANNOT_SAVE_PROJECT = 8345;
        public const int IDS_CANNOT_COPY_MS_DISC = 8346;
        public const int IDS_COPYING = 8347;
        public const int IDS_UNVERIFIED_LICENSE = 8349;
        public const int IDS_WRITE_MODE_C = 8350;
        /// <summary>
        /// IDS_DAO 8351 and IDS_TAO 8352 are consecutive, and IDS_DISC_AT_ONCE 9238 and
        /// IDS_TRACK_AT_ONCE 9239 are another pair in the same order; each pair can be indexed from
        /// its first member, but one pair cannot be reached from the other by a fixed offset.
        /// </summary>
        public const int IDS_DAO = 8351;
        public const int IDS_TAO = 8352;
        public const int IDS_TITLE_C = 8353;
        public const int IDS_AUTHOR_C = 8354;
        public const int IDS_NOT_EMPTY = 8355;
        public const int IDS_MINUTES = 8356;
        public const int IDS_LESS_THAN_MINUTE = 8357;
        public const int IDS_CHANGE = 8358;
        public const int IDS_CONFIRM_EMAIL = 8359;
        public const int IDS_NOT_EQUAL_DISK_TYPE = 8360;
        public const int IDS_UNABLE_TO_VALIDATE_INST = 8361;
        public const int IDS_APE_AUDIO_IMAGE = 8362;
        public const int IDS_ERR_APE_FOR_CD = 8363;
        public const int IDS_EMPTY_PROJECT = 8364;
        public const int IDS_PLAY = 8365;
        public const int IDS_LICENSE = 8366;
        public const int IDS_ADD_FILES = 8367;
        public const int IDS_SHOW_TOOLBARTEXT = 8368;
        public const int IDS_NOT_SUPPORTED_DISK = 8369;
        public const int IDS_CDAUDIO_MEDIA_RQUIRED = 8370;
        /// <summary>
        /// The RSS tips run 8371 to 8374 and the loading and delete-all texts follow at 8375 to
        /// 8377; IDS_RSS_AUTO_UPDATE stands apart at 8381.
        /// </summary>
        public const int IDS_RSS_TIP_UPDATE = 8371;
        public const int IDS_RSS_TIP_DELETE_ALL = 8372;
        public const int IDS_RSS_TIP_UNREAD_ALL = 8373;
        public const int IDS_RSS_TIP_READ_ALL = 8374;
        public const int IDS_RSS_LOADING = 8375;
        public const int IDS_RSS_DELETE_ALL_CONFIRMATION = 8376;
        public const int IDS_RSS_DELETE_ALL_TITLE = 8377;
        public const int IDS_GADGET_SETTINGS_TAB_SKIN = 8378;
        public const int IDS_GADGET_SETTINGS_TAB_SLOTS = 8379;
        public const int IDS_IMAGE_EDITOR = 8380;
        public const int IDS_RSS_AUTO_UPDATE = 8381;
        public const int IDS_LOGIN_DIALOG = 8382;
        public const int IDS_NEW_IMAGE = 8383;
        public const int IDS_START_MANAGEMENT_NET = 8384;
        public const int IDS_TRAY_NET_APP_TITLE = 8385;
        public const int IDS_EMPTY_AUDIO_IMAGE = 8386;
        public const int IDS_PROLONG = 8387;
        public const int IDS_ADD_TO_PROJECT = 8388;
        public const int IDS_MY_LICENSES = 8389;
        public const int IDS_ADD_INSTANCE = 8390;
        public const int IDS_CONNECTING = 8391;
        public const int IDS_COMPUTER = 8392;
        public const int IDS_CLIENT_INFO = 8393;
        public const int IDS_IP_ADDRESS = 8394;
        public const int IDS_CONNECTED = 8395;
        public const int IDS_CONNECTED_TO = 8396;
        public const int IDS_LATER = 8400;
        public const int IDS_DISCONNECTING = 8401;
        public const int IDS_ATTACHED = 8402;
        public const int IDS_SHARED = 8403;
        public const int IDS_STATUS_C = 8404;
        public const int IDS_SHARED_THROUGH = 8405;
        public const int STRING_OS = 8406;
        public const int IDS_NOTADDED_IMAGE_TO_AUDIO = 8407;
        public const int IDS_FAILED_BURN_MSIMAGE = 8408;
        public const int IDS_BURN_PROTECTED = 8409;
        public const int IDS_BURN_PROTECTED_TIP = 8410;
        public const int IDS_SERVER_CONTACT_SUPPORT = 8411;
        public const int IDS_SERVER_RESEND_ACTIVATION_MAIL = 8412;
        public const int IDS_DELETE_ITEMS = 8413;
        /// <summary>
        /// The wizard CREATE names at 8414 to 8418 and the DESCR names from 8419 are 5 apart only
        /// for the first four: CREATE_DATADISC 8414 + 5 = 8419 = DESCR_DATADISC, through AUDIOCD
        /// 8417 and 8422. DESCR_BURN_IMAGE takes 8423, so GRAB_IMAGE 8418 has its DESCR at 8424,
        /// six above.
        /// </summary>
        public const int IDS_WIZARD_CREATE_DATADISC = 8414;
        public const int IDS_WIZARD_CREATE_PROTECTED = 8415;
        public const int IDS_WIZARD_CREATE_BOOTABLE = 8416;
        public const int IDS_WIZARD_CREATE_AUDIOCD = 8417;
        public const int IDS_WIZARD_GRAB_IMAGE = 8418;
        public const int IDS_WIZARD_DESCR_DATADISC = 8419;
        public const int IDS_WIZARD_DESCR_PROTECTED = 8420;
        public const int IDS_WIZARD_DESCR_BOOTABLE = 8421;
        public const int IDS_WIZARD_DESCR_AUDIOCD = 8422;
        public const int IDS_WIZARD_DESCR_BURN_IMAGE = 8423;
        public const int IDS_WIZARD_DESCR_GRAB_IMAGE = 8424;
        public const int IDS_WIZARD_DESCR_COPY_DISC = 8425;
        public const int IDS_WIZARD_DESCR_ERASE_DISC = 8426;
        public const int IDS_SWITCH_TO_WIZARD_MODE = 8427;
        public const int IDS_SWITCH_TO_CLASSIC_MODE = 8428;
        public const int IDS_WIZARD_HOMEPAGE = 8429;
        public const int IDS_WIZARD_WANT_TO_ERASE = 8430;
        public const int IDS_CHANGE_DISABLED_SETTINGS = 8431;
        public const int IDS_SHARE_DEVICE_LIMIT = 8432;
        public const int IDS_CONNECT_DEVICE_LIMIT = 8433;
        public const int IDS_SERVER_ONLINE = 8434;
        public const int IDS_SERVER_OFFLINE = 8435;
        public const int IDS_DEVICE_SELECTION = 8436;
        public const int IDS_VIEW_LOGS = 8437;
        public const int IDS_TOTAL_DATA_BURNED = 8438;
        public const int IDS_TOTAL_FILES_COUNT = 8439;
        public const int IDS_TOTAL_FOLDERS_COUNT = 8440;
        public const int IDS_SWITCH_NEW_MODE = 8441;
        public const int IDS_SWITCH_CLASSIC_MODE = 8442;
        /// <summary>
        /// The create-action triples do not share one suffix order. VHD_CREATE, _3DOTS and _UPPER
        /// are 8443 to 8445, and the burn and edit triples below keep plain, 3DOT, UPPER, but
        /// WRITE_IMAGE_USB goes plain, UPPER, 3DOTS at 8476 to 8478 and RAM_CREATE goes UPPER,
        /// plain, 3DOTS at 8740 to 8742. A suffix therefore maps to no fixed offset across triples.
        /// </summary>
        public const int IDS_VHD_CREATE = 8443;
        public const int IDS_VHD_CREATE_3DOTS = 8444;
        public const int IDS_VHD_CREATE_UPPER = 8445;
        public const int IDS_VIRTUAL_HARD_DISK_FORMAT = 8446;
        public const int IDS_FORMAT_VHD = 8447;
        public const int IDS_FORMAT_VHD_PARAMETERS = 8448;
        /// <summary>
        /// Each VHD sizing option comes as a name with its description one above:
        /// DYNAMICALLY_EXPANDING 8449 and DYNAMIC_DESCRIPTION 8450, FIXED_SIZE 8451 and
        /// FIXED_DESCRIPTION 8452.
        /// </summary>
        public const int IDS_VHD_DYNAMICALLY_EXPANDING = 8449;
        public const int IDS_VHD_DYNAMIC_DESCRIPTION = 8450;
        public const int IDS_VHD_FIXED_SIZE = 8451;
        public const int IDS_VHD_FIXED_DESCRIPTION = 8452;
        public const int IDS_VHD_PATH = 8453;
        public const int IDS_VHD_PATH_COLON = 8454;
        public const int IDS_MOUNT_ADVANCED = 8455;
        public const int IDS_UNRECOGNIZED_MEDIA = 8456;
        public const int IDS_SUCH_IMAGE_ALREADY_MOUNTED = 8457;
        /// <summary>
        /// WIZARD_BACK 8458, NEXT 8459 and HIDE 8460 are consecutive.
        /// </summary>
        public const int IDS_WIZARD_BACK = 8458;
        public const int IDS_WIZARD_NEXT = 8459;
        public const int IDS_WIZARD_HIDE = 8460;
        public const int IDS_REBOOT_SYSTEM_NOW_CONFIRMATION = 8461;
        public const int IDS_RESTART_APPLICTION_NOW_CONFIRMATION = 8462;
        public const int STRING_STANDARD = 8463;
        public const int IDS_BURN_DATA_DISC = 8464;
        public const int IDS_BURN_DATA_DISC_3DOT = 8465;
        public const int IDS_BURN_DATA_DISC_UPPER = 8466;
        public const int IDS_BURN_AUDIO_DISC = 8467;
        public const int IDS_BURN_AUDIO_DISC_3DOT = 8468;
        public const int IDS_BURN_AUDIO_DISC_UPPER = 8469;
        public const int IDS_EDIT_IMAGE = 8470;
        public const int IDS_EDIT_IMAGE_3DOT = 8471;
        public const int IDS_EDIT_IMAGE_UPPER = 8472;
        public const int IDS_EDIT_DATA_IMAGE_UPPER = 8473;
        public const int IDS_EDIT_AUDIO_IMAGE_UPPER = 8474;
        public const int IDS_VHD_CHOOSE = 8475;
        /// <summary>
        /// Unlike the triples before it, this one is ordered plain 8476, UPPER 8477, 3DOTS 8478.
        /// </summary>
        public const int IDS_WRITE_IMAGE_USB = 8476;
        public const int IDS_WRITE_IMAGE_USB_UPPER = 8477;
        public const int IDS_WRITE_IMAGE_USB_3DOTS = 8478;
        public const int IDS_START = 8479;
        /// <summary>
        /// The IDS_ sequence jumps from IDS_START 8479 to 8501, and the validation texts run 8501
        /// to 8507, then 8510 after skipping 8508 and 8509.
        /// </summary>
        public const int IDS_VALIDATION_NOT_EMPTY_STRING = 8501;
        public const int IDS_VALIDATION_NUMERIC_STRING = 8502;
        public const int IDS_VALIDATION_PATH_FORMAT_INVALID = 8503;
        public const int IDS_VALIDATION_IP_HOST_INVALID = 8504;
        public const int IDS_VALIDATION_VHD_SIZE = 8505;
        public const int IDS_VALIDATION_IMAGE_SIZE_NUMERIC = 8506;
        public const int IDS_VALIDATION_HEX_STRING = 8507;
        public const int IDS_VALIDATION_CHECK_INPUT_VALUES = 8510;
        public const int IDS_IMAGE_PLEASE_SPECIFY_NAME_VALID = 8511;
        public const int IDS_ERROR_SIZE4GB_FAT32 = 8512;
        public const int IDS_FINALIZED = 8513;
        /// <summary>
        /// The in-progress names for operations run 8600 to 8612 in steps of one, ending with
        /// IDS_CREATING_RAM 8611 and IDS_WRITING_IMAGE_USB 8612 before a jump to 8630.
        /// </summary>
        public const int IDS_CREATING_VHD = 8600;
        public const int IDS_DISC_IMAGING = 8601;
        public const int IDS_CONVERTING_IMAGE = 8602;
        public const int IDS_BURNING_IMAGE = 8603;
        public const int IDS_COPYING_DISC = 8604;
        public const int IDS_DISC_ERASING = 8605;
        public const int IDS_BURNING_DATA_DISC = 8606;
        public const int IDS_BURNING_AUDIO_DISC = 8607;
        public const int IDS_EDITING_IMAGE = 8608;
        public const int IDS_VERIFYING_DATA = 8609;
        public const int IDS_VERIFYING_IMAGE = 8610;
        public const int IDS_CREATING_RAM = 8611;
        public const int IDS_WRITING_IMAGE_USB = 8612;
        /// <summary>
        /// The three generic outcomes are FAILED 8630, SUCCESSFUL 8631 and CANCELED 8632 in that
        /// order, while the per-wizard triples order theirs SUCCESS, FAILED, CANCELLED, so indexing
        /// one set by the position in the other gives a different outcome.
        /// </summary>
        public const int IDS_FAILED = 8630;
        public const int IDS_SUCCESSFUL = 8631;
        public const int IDS_CANCELED = 8632;
        public const int IDS_EXPORT_SETTINGS = 8633;
        public const int IDS_NO_SUCH_HOST_OR_COMP_OFF = 8634;
        public const int IDS_WANT_TO_ADD_ANYWAY = 8635;
        public const int IDS_OPTIONS_WITH_ACCESS_KEY = 8636;
        /// <summary>
        /// The upper-case section titles run 8640 to 8648; 8649 is skipped before IDS_OPTIONS_COLON
        /// 8650.
        /// </summary>
        public const int IDS_MAKE_DISC_IMAGE_UPPER = 8640;
        public const int IDS_CONVERT_IMAGE_UPPER = 8641;
        public const int IDS_BURN_IMAGE_UPPER = 8642;
        public const int IDS_COPY_DISC_UPPER = 8643;
        public const int IDS_ERASE_DISC_UPPER = 8644;
        public const int IDS_ADVANCED_OPTIONS_UPPER = 8645;
        public const int IDS_ADVANCED_MOUNTING_UPPER = 8646;
        public const int IDS_VHD_MOUNTING_UPPER = 8647;
        public const int IDS_IMAGE_MOUNTING_UPPER = 8648;
        public const int IDS_OPTIONS_COLON = 8650;
        public const int IDS_SOURCE_COLON = 8651;
        public const int IDS_DESTINATION_PATH_COLON = 8652;
        public const int IDS_SET_ADDITIONAL_OPTIONS = 8653;
        public const int IDS_HOME = 8654;
        public const int IDS_DRAG_IMAGES_HERE = 8655;
        public const int IDS_QUICK_MOUNT = 8656;
        /// <summary>
        /// Each wizard has three consecutive outcome constants in the order SUCCESS, FAILED,
        /// CANCELLED, and the triples follow one another from 8660 to 8686. For a triple starting
        /// at s, failure is s + 1 and cancel s + 2: COPY_DISC starts at 8666, so 8667 is
        /// IDS_WIZARD_COPY_DISC_FAILED. The WRITE_IMAGE_USB triple at 8681 lacks WIZARD_ in its
        /// names but keeps the layout.
        /// </summary>
        public const int IDS_WIZARD_CREATE_VHD_SUCCESS = 8660;
        public const int IDS_WIZARD_CREATE_VHD_FAILED = 8661;
        public const int IDS_WIZARD_CREATE_VHD_CANCELLED = 8662;
        public const int IDS_WIZARD_MAKE_IMAGE_SUCCESS = 8663;
        public const int IDS_WIZARD_MAKE_IMAGE_FAILED = 8664;
        public const int IDS_WIZARD_MAKE_IMAGE_CANCELLED = 8665;
        public const int IDS_WIZARD_COPY_DISC_SUCCESS = 8666;
        public const int IDS_WIZARD_COPY_DISC_FAILED = 8667;
        public const int IDS_WIZARD_COPY_DISC_CANCELLED = 8668;
        public const int IDS_WIZARD_ERASE_DISC_SUCCESS = 8669;
        public const int IDS_WIZARD_ERASE_DISC_FAILED = 8670;
        public const int IDS_WIZARD_ERASE_DISC_CANCELLED = 8671;
        public const int IDS_WIZARD_CONVERT_IMAGE_SUCCESS = 8672;
        public const int IDS_WIZARD_CONVERT_IMAGE_FAILED = 8673;
        public const int IDS_WIZARD_CONVERT_IMAGE_CANCELLED = 8674;
        public const int IDS_WIZARD_BURN_SUCCESS = 8675;
        public const int IDS_WIZARD_BURN_FAILED = 8676;
        public const int IDS_WIZARD_BURN_CANCELLED = 8677;
        public const int IDS_WIZARD_EDIT_IMAGE_SUCCESS = 8678;
        public const int IDS_WIZARD_EDIT_IMAGE_FAILED = 8679;
        public const int IDS_WIZARD_EDIT_IMAGE_CANCELLED = 8680;
        public const int IDS_WRITE_IMAGE_USB_SUCCESS = 8681;
        public const int IDS_WRITE_IMAGE_USB_FAILED = 8682;
        public const int IDS_WRITE_IMAGE_USB_CANCELLED = 8683;
        public const int IDS_WIZARD_CREATE_RAM_SUCCESS = 8684;
        public const int IDS_WIZARD_CREATE_RAM_FAILED = 8685;
        public const int IDS_WIZARD_CREATE_RAM_CANCELLED = 8686;
        public const int IDS_TEMPORARY_IMAGE_NO_SPACE = 8687;
        public const int IDS_EDIT_EXISTING_IMAGE = 8688;
        public const int IDS_CREATE_NEW_IMAGE = 8689;
        public const int IDS_DATA_IMAGE = 8690;
        public const int IDS_SELECT_IMAGE_TYPE = 8691;
        public const int IDS_ASK_MOUNT_READONLY = 8692;
        public const int IDS_UNABLE_BURN_PROTECTED_BOOTABLE = 8693;
        public const int IDS_UNABLE_BURN_PROTECTED_MULTISESSION = 8694;
        public const int IDS_MOUNTSPACE_GET_ADDITIONAL_IMAGE_INFO = 8695;
        public const int IDS_UNABLE_BURN_TO_AUDIO_NONEMPTY_CDR = 8696;
        public const int IDS_AUDIO_IMAGE = 8697;
        public const int IDS_ATTACHING = 8700;
        public const int IDS_ATTACHING_MEDIA_PRIORITY = 8701;
        public const int IDS_DVD_REGION = 8702;
        public const int IDS_AUDIO_IMAGE_CREATION_SIZE_WARNING = 8703;
        public const int IDS_TARGET_IMAGE_CREATION_SIZE_WARNING = 8704;
        /// <summary>
        /// WRITEABLE_UPPER 8706 with its VHD description 8707, and READONLY_UPPER 8708 with its
        /// description 8709, each pair the description one above the name; 8705 is skipped.
        /// </summary>
        public const int IDS_WRITEABLE_UPPER = 8706;
        public const int IDS_WRITEABLE_VHD_DESCRIPTION = 8707;
        public const int IDS_READONLY_UPPER = 8708;
        public const int IDS_READONLY_VHD_DESCRIPTION = 8709;
        public const int IDS_READONLY_INFORMATIVE_MESSAGE = 8710;
        public const int IDS_READONLY_INFORMATIVE_DESCRIPTION = 8711;
        public const int IDS_DISC_WILL_BE_ERASED = 8712;
        public const int IDS_ERASE_DISC_BEFORE_BURNING = 8713;
        /// <summary>
        /// The three VHD label checks are consecutive: restricted symbols 8714, NTFS length 8715
        /// and FAT32 length 8716.
        /// </summary>
        public const int IDS_VHD_LABEL_RESTRICTED_SYMBOLS_ERROR = 8714;
        public const int IDS_VHD_LABEL_LENGTH_NTFS_ERROR = 8715;
        public const int IDS_VHD_LABEL_LENGTH_FAT32_ERROR = 8716;
        public const int IDS_VHD_CREATED_UNFORMATTED = 8717;
        public const int IDS_SHOULD_BE_FORMATED_BEFORE_USING = 8718;
        /// <summary>
        /// The PLEASE_INSERT_ prompts run 8719 to 8722 in steps of one;
        /// IDS_PLEASE_INSER_S_DISC_INTO_DEST_DEVICE at 8734 is not part of that run.
        /// </summary>
        public const int IDS_PLEASE_INSERT_EMPTY_DISC = 8719;
        public const int IDS_PLEASE_INSERT_NON_EMPTY_DISC = 8720;
        public const int IDS_PLEASE_INSERT_NON_FINALIZED_DISC = 8721;
        public const int IDS_PLEASE_INSERT_RW_DISC = 8722;
        public const int IDS_PLEASE_ERASE_DISC_OR_INSERT_NEW_ONE = 8723;
        public const int IDS_IMAGE_NOT_SELECTED = 8724;
        public const int IDS_PLEASE_SELECT_AN_IMAGE = 8725;
        public const int IDS_PATH_NAME_DEST_FILE_INVALID = 8726;
        public const int IDS_SOURCE_LIST_IS_EMPTY = 8727;
        public const int IDS_PLEASE_CHECK_PATH_OR_SET_BY_BROWSE = 8728;
        public const int IDS_PLEASE_CLEAR_FOLDER_OR_CHOOSE_NEW = 8729;
        public const int IDS_PLEASE_MORE_FREE_SPACE_ON_DEST_PARTITION = 8730;
        public const int IDS_INSERTED_DISC_IS_NOT_ERASABLE = 8731;
        public const int IDS_UNABLE_BURN_AUDIO_TO_DVD = 8732;
        public const int IDS_INCORRECT_DISC_TYPE_INSERTED = 8733;
        public const int IDS_PLEASE_INSER_S_DISC_INTO_DEST_DEVICE = 8734;
        public const int IDS_CHOSEN_LETTER_WILL_BE_CHANGED = 8735;
        public const int IDS_PHYS_DEVICE_LETTER_WILL_BE_USED = 8736;
        public const int IDS_JALRALIA_SERVICE_NOT_RUNNING = 8737;
        public const int IDS_DEVICE_MANAGER_FAILED_TO_LOAD = 8738;
        /// <summary>
        /// RAM_CREATE lists its triple as UPPER 8740, plain 8741, 3DOTS 8742, unlike the VHD_CREATE
        /// layout; 8739 is skipped before it and 8743 to 8750 after it.
        /// </summary>
        public const int IDS_RAM_CREATE_UPPER = 8740;
        public const int IDS_RAM_CREATE = 8741;
        public const int IDS_RAM_CREATE_3DOTS = 8742;
        public const int IDS_DELETE_IMAGE_FILE = 8751;
        public const int IDS_ASK_REMOVE_SELECTED_ITEMS = 8752;
        public const int IDS_ASK_PHYSICALLY_DELETE_SELECTED_ITEMS = 8753;
        public const int IDS_IGNORE_ALL = 8754;
        public const int IDS_ALLOCATION_UNIT_SIZE = 8755;
        public const int IDS_DEFAULT_ALLOCATION_SIZE = 8756;
        public const int IDS_QUICK_FORMAT = 8757;
        /// <summary>
        /// The WRITE_BOOT_USB_ texts form two separated runs, 8758 to 8764 and 8771 to 8772, plus
        /// IDS_WRITE_BOOT_USB_FAILED_DRIVE_BUSY at 8810.
        /// </summary>
        public const int IDS_WRITE_BOOT_USB_SUPPORTED_LIST = 8758;
        public const int IDS_WRITE_BOOT_USB_WIZARD_OPERATION_STARTED = 8759;
        public const int IDS_WRITE_BOOT_USB_FORMAT_STARTED = 8760;
        public const int IDS_WRITE_BOOT_USB_FORMAT_SUCCEED = 8761;
        public const int IDS_WRITE_BOOT_USB_FORMAT_FAILED = 8762;
        public const int IDS_WRITE_BOOT_USB_FORMAT_FAILED_UNABLE_TO_PROCEED_WRITE_IMAGE = 8763;
        public const int IDS_WRITE_BOOT_USB_FORMAT_WRITE_TO_IMAGE_STARTED = 8764;
        /// <summary>
        /// The RAM size warnings come as ERROR then DESCRIPTION one above: INSUFFICIENT_FREE_RAM at
        /// 8765 and 8766, MORE_THAN_RECCOMMENDED_RAM at 8767 and 8768.
        /// </summary>
        public const int IDS_INSUFFICIENT_FREE_RAM_ERROR = 8765;
        public const int IDS_INSUFFICIENT_FREE_RAM_DESCRIPTION = 8766;
        public const int IDS_MORE_THAN_RECCOMMENDED_RAM_ERROR = 8767;
        public const int IDS_MORE_THAN_RECCOMMENDED_RAM_DESCRIPTION = 8768;
        public const int IDS_RAM_AVAILABLE_RECOMMENDED_SIZE_HINT_STRING = 8769;
        public const int IDS_VALIDATION_VHD_SIZE_IN_FREE = 8770;
        public const int IDS_WRITE_BOOT_USB_WRITE_TO_IMAGE_FINISHED = 8771;
        public const int IDS_WRITE_BOOT_USB_WRITE_TO_IMAGE_FAILED = 8772;
        /// <summary>
        /// The XP and Vista-or-higher variants of the no-admin-rights text are consecutive at 8773
        /// and 8774.
        /// </summary>
        public const int IDS_WRITE_IMAGE_NO_ADMIN_RIGHTS_XP = 8773;
        public const int IDS_WRITE_IMAGE_NO_ADMIN_RIGHTS_VISTA_OR_HIGHER = 8774;
        public const int IDS_FORMAT_FAILED_DRIVE_BUSY = 8775;
        public const int IDS_FORMAT_FAILED_NO_ACCESS_RIGHTS = 8776;
        public const int IDS_UAC_REQUEST_CANCELED = 8777;
        public const int IDS_SPTD_REQUIRED = 8778;
        public const int IDS_MOUNT_AFTER_CREATION = 8779;
        public const int IDS_REOPEN_WIZARD = 8780;
        public const int IDS_BOOT_WINDOWS_NOT_FOUND = 8781;
        public const int IDS_CHOOSE_ANOTHER_EMULATION_OR_UNMOUNT = 8782;
        /// <summary>
        /// The MBR rewrite action and its three states run 8783 to 8786; STR_REWRITE_MBR at 9017 is
        /// a separate constant with similar wording.
        /// </summary>
        public const int IDS_REWRITE_MBR = 8783;
        public const int IDS_REWRITING_MBR = 8784;
        public const int IDS_REWRITING_MBR_SUCCEDED = 8785;
        public const int IDS_REWRITING_MBR_FAILED = 8786;
        public const int IDS_MOUNT_FOLDER_LETTER_INFO = 8787;
        public const int IDS_MOUNT_FOLDER_LETTER_DESCRIPTION = 8788;
        public const int IDS_UNABLE_FORMAT_LARGER_THAN_32GB = 8789;
        public const int IDS_SYNC_VHD_IS_ALREADY_USED_ERROR_TEXT = 8790;
        public const int IDS_SYNC_VHD_IS_ALREADY_USED_ERROR_DESCRIPTION = 8791;
        public const int IDS_SYNCHRONIZATION = 8792;
        public const int IDS_SYNC_WITH_VHD = 8793;
        public const int IDS_SYNC_VHD_OPEN_SAVE_DIALOG_CAPTION = 8794;
        public const int IDS_VALIDATION_RAM_SIZE = 8795;
        public const int IDS_PRIVACY_POLICY = 8796;
        public const int IDS_UNABLE_TO_SAVE_FILE_NODOTS = 8797;
        public const int IDS_MAY_BE_NOT_ENOUGH_SPACE_EXTRACTING_DO_YOU_WANT_CONTINUE = 8798;
        public const int IDS_WMI_SERVICE_DISABLED_ERROR = 8799;
        public const int IDS_WMI_SERVICE_DISABLED_DESCRIPTION = 8800;
        public const int IDS_TOTAL_CAPACITY = 8801;
        public const int IDS_ADDING_SERVER = 8802;
        /// <summary>
        /// The IDS_ sequence jumps from 8802 to 8810 and then to 8820 here. IDS_ADDING_SERVER at
        /// 8802 is separate from STRING_ADDING_SERVER at 4701.
        /// </summary>
        public const int IDS_WRITE_BOOT_USB_FAILED_DRIVE_BUSY = 8810;
        public const int IDS_BOOT_RECORD = 8820;
        public const int IDS_TASK_AFTER_CREATION = 8821;
        public const int IDS_MOUNT_AS_REMOVABLE_STORAGE = 8822;
        public const int IDS_MOUNT_AS_HDD = 8823;
        public const int IDS_AUTO = 8824;
        public const int IDS_ANOTHER_PROCESS_IS_IN_PROGRESS_FORMATABLE = 8825;
        public const int IDS_IMAGE_EDITING = 8826;
        public const int IDS_SPTD_IS_REQUIRED = 8827;
        public const int IDS_TEMP_DIR_UNAVAILIABE_ERROR = 8828;
        public const int IDS_TEMP_DIR_UNAVAILIABE_ERROR_DESC = 8829;
        public const int IDS_TEMP_DRIVES_WITHOUT_LETTER_INFO = 8830;
        /// <summary>
        /// The two descriptions for drives without a letter are STANDARD 8831 and SPTD 8832, one
        /// and two above the INFO text at 8830.
        /// </summary>
        public const int IDS_TEMP_DRIVES_WITHOUT_LETTER_DESC_STANDARD = 8831;
        public const int IDS_TEMP_DRIVES_WITHOUT_LETTER_DESC_SPTD = 8832;
        public const int IDS_IMAGE_PARAMETERS = 8833;
        public const int IDS_IMAGE_PARAMETERS_3DOT = 8834;
        public const int IDS_FOLDER_IS_EMPTY = 8835;
        public const int IDS_FOLDER_IS_NOT_EMPTY = 8836;
        public const int IDS_FOLDER_CAN_NOT_BE_USED_FOR_FORMAT_STRING = 8837;
        public const int IDS_LETTER_IS_ALREADY_USED_FOR_FORMAT_STRING = 8838;
        public const int IDS_WOULD_YOU_LIKE_MOUNT_FIRST_AVALIABLE_LETTER = 8839;
        public const int IDS_UNFORMATED_VHD_NO_LETTER_NOTIFICATION_TITLE = 8840;
        public const int IDS_UNFORMATED_VHD_NO_LETTER_NOTIFICATION_DESCRIPTION = 8841;
        public const int IDS_CALCULATE = 8842;
        public const int IDS_HASH = 8843;
        public const int IDS_UNABLE_CREATE_RAM_FROM_VHD_ANOTHER_IN_PROGRESS = 8844;
        /// <summary>
        /// IDS_UNAVAILABLE_FOR_SPLITTED_IMAGE 8845 and IDS_UNAVAILABLE_FOR_ORPHANED_IMAGE 8848 are
        /// split by IDS_ELEMENT 8846 and IDS_ELEMENTS 8847, singular before plural.
        /// </summary>
        public const int IDS_UNAVAILABLE_FOR_SPLITTED_IMAGE = 8845;
        public const int IDS_ELEMENT = 8846;
        public const int IDS_ELEMENTS = 8847;
        public const int IDS_UNAVAILABLE_FOR_ORPHANED_IMAGE = 8848;
        /// <summary>
        /// CREATE_PROTECTED_DATA is ordered plain 8849, UPPER 8850, 3DOTS 8851; its outcome triple
        /// follows at 8852 to 8854 and the in-progress text at 8855, so the whole feature fills
        /// seven consecutive values.
        /// </summary>
        public const int IDS_CREATE_PROTECTED_DATA = 8849;
        public const int IDS_CREATE_PROTECTED_DATA_UPPER = 8850;
        public const int IDS_CREATE_PROTECTED_DATA_3DOTS = 8851;
        public const int IDS_CREATE_PROTECTED_DATA_SUCCESS = 8852;
        public const int IDS_CREATE_PROTECTED_DATA_FAILED = 8853;
        public const int IDS_CREATE_PROTECTED_DATA_CANCELLED = 8854;
        public const int IDS_CREATING_PROTECTED_DATA = 8855;
        public const int IDS_DETAILS = 8856;
        public const int IDS_CONTENT = 8857;
        public const int IDS_MEDIUM_ICONS = 8858;
        public const int IDS_BIG_ICONS = 8859;
        /// <summary>
        /// The TC_IMAGE_CREATE triple is plain 8860, 3DOTS 8861, UPPER 8862, and its outcome triple
        /// sits at 8869 to 8871 after other entries. The VC_ group at 6685 to 6690 places its
        /// outcome triple before its create triple instead.
        /// </summary>
        public const int IDS_TC_IMAGE_CREATE = 8860;
        public const int IDS_TC_IMAGE_CREATE_3DOTS = 8861;
        public const int IDS_TC_IMAGE_CREATE_UPPER = 8862;
        public const int IDS_IMAGE_SIZING_TYPE = 8863;
        public const int IDS_SPEC_IMAGE_PROP = 8864;
        public const int IDS_IMAGE_CREATED_UNFORMATTED = 8865;
        public const int IDS_ENCRYPTION_ALGORITHM = 8866;
        public const int IDS_HASH_ALGORITHM = 8867;
        public const int IDS_CREATING_IMAGE = 8868;
        public const int IDS_WIZARD_CREATE_TRUECRYPT_SUCCESS = 8869;
        public const int IDS_WIZARD_CREATE_TRUECRYPT_FAILED = 8870;
        public const int IDS_WIZARD_CREATE_TRUECRYPT_CANCELLED = 8871;
        public const int IDS_QUICK_MOUNT_C = 8872;
        public const int IDS_PORT = 8873;
        public const int IDS_PROPERTIES_SERVER = 8874;
        /// <summary>
        /// CREATE_WRITABLE_VIRTUAL_DEVICE fills 8875 to 8881: plain, UPPER, 3DOTS, then SUCCESS,
        /// FAILED, CANCELLED, then the in-progress CREATING_ text, the same seven-value layout as
        /// CREATE_PROTECTED_DATA at 8849 to 8855.
        /// </summary>
        public const int IDS_CREATE_WRITABLE_VIRTUAL_DEVICE = 8875;
        public const int IDS_CREATE_WRITABLE_VIRTUAL_DEVICE_UPPER = 8876;
        public const int IDS_CREATE_WRITABLE_VIRTUAL_DEVICE_3DOTS = 8877;
        public const int IDS_CREATE_WRITABLE_VIRTUAL_DEVICE_SUCCESS = 8878;
        public const int IDS_CREATE_WRITABLE_VIRTUAL_DEVICE_FAILED = 8879;
        public const int IDS_CREATE_WRITABLE_VIRTUAL_DEVICE_CANCELLED = 8880;
        public const int IDS_CREATING_WRITABLE_VIRTUAL_DEVICE = 8881;
        public const int IDS_IMAGE_EDITOR_3DOTS = 8882;
        public const int IDS_VALIDATION_VALUE_SHOULD_NOT_BE_GREATER_THAN_PARAM = 8883;
        public const int IDS_VALIDATION_TC_IMAGE_SIZE = 8884;
        public const int IDS_CREATE_WRITABLE_DEVICE = 8885;
        public const int IDS_ADD_SPTD_DEV_DISABLED = 8886;
        public const int IDS_ADD_SPTD_DEV_DISABLED_TIP = 8887;
        public const int STRING_REINSTALL_SPTD = 8888;
        /// <summary>
        /// The labels from IDS_GRAB_A_DISC 8889 to IDS_PROTECT_A_USB 8905 are consecutive, and the
        /// entries IDS_VIRTUAL_HDD 8893, IDS_DISC_BURN 8897 and IDS_USB 8903 sit inside that run.
        /// </summary>
        public const int IDS_GRAB_A_DISC = 8889;
        public const int IDS_CREATE_A_DATA_IMAGE = 8890;
        public const int IDS_CREATE_AN_AUDIO_CD_IMAGE = 8891;
        public const int IDS_CONVERT_AN_IMAGE = 8892;
        public const int IDS_VIRTUAL_HDD = 8893;
        public const int IDS_ADD_A_VHD = 8894;
        public const int IDS_ADD_A_RAM_DISK = 8895;
        public const int IDS_ADD_A_TRUECRYPT_FILE = 8896;
        public const int IDS_DISC_BURN = 8897;
        public const int IDS_BURN_AN_IMAGE = 8898;
        public const int IDS_BURN_A_DATA_DISC = 8899;
        public const int IDS_BURN_AN_AUDIO_CD = 8900;
        public const int IDS_COPY_A_DISC = 8901;
        public const int IDS_ERASE_A_DISC = 8902;
        public const int IDS_USB = 8903;
        public const int IDS_CREATE_A_BOOTABLE_USB = 8904;
        public const int IDS_PROTECT_A_USB = 8905;
        public const int IDS_WRITABLE_VIRTUAL_DEVICE = 8906;
        public const int IDS_SAVE_AS_COLON = 8907;
        public const int IDS_NEW_VHD = 8908;
        public const int IDS_VHD_WIZARD_DESCRIPTION = 8909;
        public const int IDS_VHD_WIZARD_PAID_RESTRICTION = 8910;
        /// <summary>
        /// The WIZRD_DESCR_ entries run 8911 to 8924 in steps of one; the IDS_WIZRD_SMALL_NAME_
        /// entries at 6427 to 6448 use many of the same wizard names in a different order, so one
        /// cannot be derived from the other by offset.
        /// </summary>
        public const int IDS_WIZRD_DESCR_GRAB_DISC = 8911;
        public const int IDS_WIZRD_DESCR_CREATE_DATA_IMAGE = 8912;
        public const int IDS_WIZRD_DESCR_CREATE_AUDIO_IMAGE = 8913;
        public const int IDS_WIZRD_DESCR_CONVERT_IMAGE = 8914;
        public const int IDS_WIZRD_DESCR_ADD_VHD = 8915;
        public const int IDS_WIZRD_DESCR_ADD_RAM = 8916;
        public const int IDS_WIZRD_DESCR_ADD_TC = 8917;
        public const int IDS_WIZRD_DESCR_BURN_IMAGE = 8918;
        public const int IDS_WIZRD_DESCR_BURN_DATA = 8919;
        public const int IDS_WIZRD_DESCR_BURN_AUDIO = 8920;
        public const int IDS_WIZRD_DESCR_COPY_DISC = 8921;
        public const int IDS_WIZRD_DESCR_ERASE_DISC = 8922;
        public const int IDS_WIZRD_DESCR_BOOTABLE_USB = 8923;
        public const int IDS_WIZRD_DESCR_PROTECTED_USB = 8924;
        public const int IDS_CONVERT_A_FOLDER = 8925;
        /// <summary>
        /// The license feature constants come in three blocks of eight in one shared order:
        /// TAB_NAME at 8926 to 8933, NAME at 8934 to 8941 and DISC at 8942 to 8949. For each
        /// feature NAME is TAB_NAME + 8 and DISC is TAB_NAME + 16, e.g. IMAGE_EDITOR is 8926, 8934
        /// and 8942. The WINDOWS_INTEGRATION triple at 6200 to 6202 and IDS_LICENSE_FEATURES_CATCH
        /// at 6589 sit outside this layout.
        /// </summary>
        public const int IDS_LICENSE_FEATURES_TAB_NAME_IMAGE_EDITOR = 8926;
        public const int IDS_LICENSE_FEATURES_TAB_NAME_VIRTUAL_HDD = 8927;
        public const int IDS_LICENSE_FEATURES_TAB_NAME_DISC_BURN = 8928;
        public const int IDS_LICENSE_FEATURES_TAB_NAME_BOOTABLE_USB = 8929;
        public const int IDS_LICENSE_FEATURES_TAB_NAME_ISCSI_INITIATOR = 8930;
        public const int IDS_LICENSE_FEATURES_TAB_NAME_ADVANCED_MOUNT = 8931;
        public const int IDS_LICENSE_FEATURES_TAB_NAME_UNLIMITED_DEVICES = 8932;
        public const int IDS_LICENSE_FEATURES_TAB_NAME_VIRTUAL_BURNER = 8933;
        public const int IDS_LICENSE_FEATURES_NAME_IMAGE_EDITOR = 8934;
        public const int IDS_LICENSE_FEATURES_NAME_VIRTUAL_HDD = 8935;
        public const int IDS_LICENSE_FEATURES_NAME_DISC_BURN = 8936;
        public const int IDS_LICENSE_FEATURES_NAME_BOOTABLE_USB = 8937;
        public const int IDS_LICENSE_FEATURES_NAME_ISCSI_INITIATOR = 8938;
        public const int IDS_LICENSE_FEATURES_NAME_ADVANCED_MOUNT = 8939;
        public const int IDS_LICENSE_FEATURES_NAME_UNLIMITED_DEVICES = 8940;
        public const int IDS_LICENSE_FEATURES_NAME_VIRTUAL_BURNER = 8941;
        public const int IDS_LICENSE_FEATURES_DISC_IMAGE_EDITOR = 8942;
        public const int IDS_LICENSE_FEATURES_DISC_VIRTUAL_HDD = 8943;
        public const int IDS_LICENSE_FEATURES_DISC_DISC_BURN = 8944;
        public const int IDS_LICENSE_FEATURES_DISC_BOOTABLE_USB = 8945;
        public const int IDS_LICENSE_FEATURES_DISC_ISCSI_INITIATOR = 8946;
        public const int IDS_LICENSE_FEATURES_DISC_ADVANCED_MOUNT = 8947;
        public const int IDS_LICENSE_FEATURES_DISC_UNLIMITED_DEVICES = 8948;
        public const int IDS_LICENSE_FEATURES_DISC_VIRTUAL_BURNER = 8949;
        public const int IDS_LEARN_MORE = 8950;
        public const int IDS_BUY_REAL_ONE_NOT_BUY_NOW = 8951;
        public const int IDS_TRY = 8952;
        public const int IDS_ADVANCED_OPTIONS = 8953;
        public const int IDS_BASIC_OPTIONS = 8954;
        public const int IDS_TYPE_COLON = 8955;
        public const int IDS_LICENSE_BUTTON_ACTIVATE = 8956;
        public const int IDS_LICENSE_LIMITEDSUPPORT = 8957;
        public const int IDS_LICENSE_FREE_DISCRIPTION = 8958;
        public const int IDS_LICENSE_HARDWAREID_DISCRIPTION = 8959;
        public const int IDS_LICENSE_HARDWAREID_DISCRIPTION_TEXT = 8960;
        /// <summary>
        /// DESCRIPTION and PAID_RESTRICTION pairs sit one apart: RAM 8961 and 8962, TC 8963 and
        /// 8964, then ADVANCED_MOUNT 8966 and 8967 and its VHD form 8968 and 8969.
        /// WRITABLED_DEVICE_WIZARD_DESCRIPTION at 8965 has its restriction far away at 9326.
        /// </summary>
        public const int IDS_RAM_WIZARD_DESCRIPTION = 8961;
        public const int IDS_RAM_WIZARD_PAID_RESTRICTION = 8962;
        public const int IDS_TC_WIZARD_DESCRIPTION = 8963;
        public const int IDS_TC_WIZARD_PAID_RESTRICTION = 8964;
        public const int IDS_WRITABLED_DEVICE_WIZARD_DESCRIPTION = 8965;
        public const int IDS_ADVANCED_MOUNT_WIZARD_DESCRIPTION = 8966;
        public const int IDS_ADVANCED_MOUNT_WIZARD_PAID_DESCRIPTION = 8967;
        public const int IDS_ADVANCED_MOUNT_VHD_WIZARD_DESCRIPTION = 8968;
        public const int IDS_ADVANCED_MOUNT_VHD_WIZARD_PAID_DESCRIPTION = 8969;
        /// <summary>
        /// 8970 and 8971 are skipped. The three VALIDATION_ERROR_WITH_ACTIVATION variants are 8973,
        /// _SECOND 9044 and _FULL 9073, not adjacent.
        /// </summary>
        public const int IDS_LICENSE_FEATURE_VALIDATION_ERROR_WITH_SERIAL = 8972;
        public const int IDS_LICENSE_FEATURE_VALIDATION_ERROR_WITH_ACTIVATION = 8973;
        public const int IDS_LICENSE_FEATURE_EXPIRES = 8974;
        public const int IDS_LICENSE_FEATURE_EXPIRED = 8975;
        public const int IDS_LICENSE_FEATURE_BUTTON_TRY = 8976;
        public const int IDS_LICENSE_FEATURE_BUTTON_BUY = 8977;
        public const int IDS_YOU_ARE_USING_PARAM_OUT_OF_PARAM = 8978;
        public const int IDS_IMAGE_WILL_CONTAIN_ABOUT_PARAM_OF_PARAM_DISC = 8979;
        public const int IDS_PARAM_OUT_OF_PARAM_WILL_BE_AVAILIABLE_AFTER_RAM_DISK_IS_CREATED = 8980;
        /// <summary>
        /// From 8981 to 8994 seven wizards each have DESCRIPTION then PAID_RESTRICTION one apart,
        /// so pair k (from 0) starts at 8981 + 2k: k = 3 gives 8987,
        /// IDS_COPYDISC_WIZARD_DESCRIPTION. The two wizard titles follow at 8995 and 8996.
        /// </summary>
        public const int IDS_BURNIMAGE_WIZARD_DESCRIPTION = 8981;
        public const int IDS_BURNIMAGE_WIZARD_PAID_RESTRICTION = 8982;
        public const int IDS_BURNDATADISC_WIZARD_DESCRIPTION = 8983;
        public const int IDS_BURNDATADISC_WIZARD_PAID_RESTRICTION = 8984;
        public const int IDS_BURNAUDIOCD_WIZARD_DESCRIPTION = 8985;
        public const int IDS_BURNAUDIOCD_WIZARD_PAID_RESTRICTION = 8986;
        public const int IDS_COPYDISC_WIZARD_DESCRIPTION = 8987;
        public const int IDS_COPYDISC_WIZARD_PAID_RESTRICTION = 8988;
        public const int IDS_ERASEDISC_WIZARD_DESCRIPTION = 8989;
        public const int IDS_ERASEDISC_WIZARD_PAID_RESTRICTION = 8990;
        public const int IDS_BOOTABLEUSB_WIZARD_DESCRIPTION = 8991;
        public const int IDS_BOOTABLEUSB_WIZARD_PAID_RESTRICTION = 8992;
        public const int IDS_PROTECTUSB_WIZARD_DESCRIPTION = 8993;
        public const int IDS_PROTECTUSB_WIZARD_PAID_RESTRICTION = 8994;
        public const int IDS_BOOTABLEUSB_WIZARD_TITLE = 8995;
        public const int IDS_PROTECTUSB_WIZARD_TITLE = 8996;
        public const int IDS_PROTECT = 8997;
        public const int IDS_SCAN = 8998;
        public const int IDS_SCAN_PC_FOR_IMAGES = 8999;
        public const int IDS_DELETE_ORPHANED_IMAGES = 9000;
        public const int IDS_ADVANCED_MOUNT_3DOT = 9001;
        public const int IDS_OPEN_FILE_LOCATION = 9002;
        public const int IDS_ASK_DELETE_FROM_IC = 9003;
        public const int IDS_DELETE_FROM_IC_AND_PC = 9004;
        public const int IDS_CONVERT_3DOT = 9005;
        public const int IDS_EDIT_3DOT = 9006;
        public const int IDS_CHANGE_MOUNT_OPTIONS_3DOT = 9007;
        public const int IDS_BURN_3DOT = 9008;
        public const int IDS_GRABDISC_WIZARD_DESCRIPTION = 9009;
        public const int IDS_GRABDISC_WIZARD_PAID_RESTRICTION = 9010;
        public const int IDS_FROM = 9011;
        public const int IDS_TO = 9012;
        public const int IDS_TEMP_FILE = 9013;
        public const int IDS_DELETE_TEMP_AFTER_COPYING = 9014;
        public const int IDS_QUICK = 9015;
        public const int IDS_FULL = 9016;
        public const int STR_REWRITE_MBR = 9017;
        public const int IDS_CONFIRM = 9018;
        public const int IDS_ERASE_BEGFORE_BURN = 9019;
        public const int IDS_DELETE_SOURCE_AFTER_BURN = 9020;
        public const int IDS_LAST_MOUNTED = 9021;
        public const int IDS_TITLE_OF_PROGRESS = 9022;
        public const int IDS_BUTTON_REOPEN = 9023;
        public const int IDS_ADJUST_OPTIONAL_ADVANCED_PARAM = 9024;
        public const int IDS_VOLATILE_RAM_DISC = 9025;
        public const int IDS_PERSISTENT_RAM_DISC = 9026;
        public const int IDS_RECOMMENDED_PARENTHESES = 9027;
        /// <summary>
        /// The track-gap choices encode seconds as an offset from IDS_NONE at 9032: 1 second is
        /// 9033 and 5 seconds 9037, so a gap of s seconds from 0 to 5 gives 9032 + s, e.g. 3
        /// seconds gives 9035. 9028 to 9030 are skipped before IDS_GAP_BETWEEN_TRACKS 9031.
        /// </summary>
        public const int IDS_GAP_BETWEEN_TRACKS = 9031;
        public const int IDS_NONE = 9032;
        public const int IDS_1_SECOND = 9033;
        public const int IDS_2_SECONDS = 9034;
        public const int IDS_3_SECONDS = 9035;
        public const int IDS_4_SECONDS = 9036;
        public const int IDS_5_SECONDS = 9037;
        public const int IDS_LICENSE_FEATURE_BUTTON_BUY_HINT = 9038;
        public const int IDS_SCAN_THIS_PC = 9039;
        public const int IDS_SCANNING_THIS_COMP_FOR_IMAGES = 9040;
        public const int IDS_SCAN_THIS_PC_WIZARD_DESCRIPTION = 9041;
        public const int IDS_IMAGE_TYPES = 9042;
        public const int IDS_LOCAL_DISCK = 9043;
        public const int IDS_LICENSE_FEATURE_VALIDATION_ERROR_WITH_ACTIVATION_SECOND = 9044;
        public const int IDS_EDITING_IMAGE_DATA = 9045;
        public const int IDS_EDITING_IMAGE_AUDIO = 9046;
        public const int IDS_CREATING_PROTECTED_DATA_USB = 9047;
        /// <summary>
        /// The 5294 in this name is not its value, which is 9048; STR_5294_PORT holds 5294, and the
        /// two are separate constants.
        /// </summary>
        public const int STR_5294_PORT_WITHOUT_DOTS = 9048;
        public const int STRING_COMPUTER_NAME_WITHOUT_DOTS = 9049;
        public const int STRING_FINISHED_COUNT_ITEMS_FOUND = 9050;
        public const int STRING_SCANNING_FOLDER = 9051;
        public const int IDS_SMALL_ICONS = 9052;
        public const int STRING_WINDOWS_BOOTABLE = 9053;
        public const int STRING_LINUX_BOOTABLE = 9054;
        public const int IDS_EDIT_A_DATA_IMAGE = 9055;
        public const int IDS_EDIT_AN_AUDIO_CD_IMAGE = 9056;
        public const int IDS_BOOT_FILES_NOT_FOUND = 9057;
        public const int IDS_EXPORT = 9058;
        public const int IDS_MARK_AS_BOOT_FILE = 9059;
        public const int IDS_TARGET = 9060;
        public const int IDS_IMAGE_BAR = 9061;
        public const int IDS_DISC = 9062;
        public const int IDS_VENDOR = 9063;
        public const int IDS_PRODUCT = 9064;
        public const int IDS_REVISION = 9065;
        public const int IDS_WRITE_MODES = 9066;
        public const int IDS_BROWSE_IMAGES_VIA_EXPLORER = 9067;
        public const int IDS_SYSTEM_COLORS = 9068;
        public const int IDS_CUSTOM_COLORS = 9069;
        public const int IDS_BURN_PROTECTED_ONLY = 9070;
        public const int IDS_CUSTOM_FOLDERS = 9071;
        public const int IDS_SET_CUSTOM_FOLDERS_FOR = 9072;
        public const int IDS_LICENSE_FEATURE_VALIDATION_ERROR_WITH_ACTIVATION_FULL = 9073;
        public const int IDS_THE_OFFICIAL_SITE = 9074;
        public const int IDS_DELETE_TREE_ASK = 9075;
        public const int IDS_DELETE_ALL = 9076;
        public const int IDS_CLEAR_PROJECT_ASK = 9077;
        /// <summary>
        /// The data-image and audio-image outcome triples keep the SUCCESS, FAILED, CANCELLED
        /// layout at 9078 to 9080 and 9081 to 9083.
        /// </summary>
        public const int IDS_WIZARD_CREATE_DATA_SUCCESS = 9078;
        public const int IDS_WIZARD_CREATE_DATA_FAILED = 9079;
        public const int IDS_WIZARD_CREATE_DATA_CANCELLED = 9080;
        public const int IDS_WIZARD_CREATE_AUDIO_SUCCESS = 9081;
        public const int IDS_WIZARD_CREATE_AUDIO_FAILED = 9082;
        public const int IDS_WIZARD_CREATE_AUDIO_CANCELLED = 9083;
        public const int STRING_FOR_FREE = 9084;
        public const int STRING_DURING_DAY_TRIAL = 9085;
        public const int IDS_ADVANCED_MOUNT_WIZARD_PAID_TITLE = 9086;
        public const int STRING_TRIAL_LICENSE_DAYS_LEFT = 9087;
        public const int IDS_SUCH_TARGET_ALREADY_MOUNTED = 9088;
        public const int IDS_ERROR_UNABLE_TO_WRITE_FILE_4GB_FAT32 = 9089;
        public const int IDS_DEVICE_MAY_RESERVE_UP_TO_PARAM = 9090;
        public const int IDS_ENSURE_THAT_YOU_HAVE_ENOUGH_SPACE_ON_DEST_DISK = 9091;
        public const int IDS_BOOTABLE_USB_CREATE_3DOTS = 9092;
        public const int IDS_IMPORT = 9093;
        public const int IDS_EXPORT_EMPTY = 9094;
        public const int IDS_MINIMAL_SIZE_TO_ADD = 9095;
        public const int IDS_SOURCE_IS_INVALID_OR_UNACCESSIBLE = 9096;
        public const int IDS_YOU_ARE_USING_PARAM = 9097;
        public const int IDS_WANT_TO_GET_MORE_DT_PART_1 = 9098;
        public const int IDS_WANT_TO_GET_MORE_DT_PART_2 = 9099;
        public const int IDS_CONVERT_WIZARD_DESCRIPTION = 9100;
        public const int IDS_CONVERT_WIZARD_PAID_RESTRICTION = 9101;
        /// <summary>
        /// IDS_VIRTUAL_DRIVE 9102 and STRING_VIRTUAL_DRIVE 9104 are distinct constants with
        /// IDS_MEDIA_PRIORITY between them; STR_NEW_VIRTUAL_DRIVE 6557 is another with near
        /// wording.
        /// </summary>
        public const int IDS_VIRTUAL_DRIVE = 9102;
        public const int IDS_MEDIA_PRIORITY = 9103;
        public const int STRING_VIRTUAL_DRIVE = 9104;
        public const int IDS_MOUNT_AS = 9105;
        /// <summary>
        /// The STRING_ entries from STRING_SAVE_AS 9106 to STRING_PERSISTENT 9127 are consecutive;
        /// STRING_ENCRYPTION_ALGORITHM 9118 and STRING_HASH_ALGORITHM 9119 repeat wording held by
        /// IDS_ENCRYPTION_ALGORITHM 8866 and IDS_HASH_ALGORITHM 8867.
        /// </summary>
        public const int STRING_SAVE_AS = 9106;
        public const int STRING_SPLIT = 9107;
        public const int STRING_COMPRESS = 9108;
        public const int STRING_PROFILE = 9109;
        public const int STRING_IGNORE_BAD_BLOCKS = 9110;
        public const int STRING_DPM_SPEED = 9111;
        public const int STRING_NUM_OF_RETRIES = 9112;
        public const int STRING_SUB_CHANNELS = 9113;
        public const int STRING_CONFIRM_PASSWORD = 9114;
        public const int STRING_SAVE_TO = 9115;
        public const int STRING_MARK_CLEAR_SECTORS = 9116;
        public const int STRING_BOOT_RECORD = 9117;
        public const int STRING_ENCRYPTION_ALGORITHM = 9118;
        public const int STRING_HASH_ALGORITHM = 9119;
        public const int STRING_UNLOCK = 9120;
        public const int STRING_NEW_VHD = 9121;
        public const int STRING_START_SECTOR = 9122;
        public const int STRING_END_SECTOR = 9123;
        public const int STRING_NEW_RAM_DISK = 9124;
        public const int STRING_SYNC_VHD = 9125;
        /// <summary>
        /// STRING_VOLATILE 9126 and STRING_PERSISTENT 9127 keep the order of IDS_VOLATILE_RAM_DISC
        /// 9025 and IDS_PERSISTENT_RAM_DISC 9026, so each is 101 above its IDS_ counterpart.
        /// </summary>
        public const int STRING_VOLATILE = 9126;
        public const int STRING_PERSISTENT = 9127;
        public const int IDS_LICENSING_DESC = 9128;
        public const int IDS_PREFERENCES_DESC = 9129;
        public const int IDS_HELP_DESC = 9130;
        public const int IDS_NEW_DATA_DISC_IMAGE = 9131;
        public const int IDS_OUTPUT_FORMAT = 9132;
        public const int IDS_CREATE_DATA_IMAGE_WIZARD_DESCRIPTION = 9133;
        public const int IDS_CREATE_AUDIO_IMAGE_WIZARD_DESCRIPTION = 9134;
        public const int IDS_CREATE_DATA_IMAGE_WIZARD_RESTRICTION = 9135;
        /// <summary>
        /// 9136 is skipped before STRING_ALLOW_ANALITYCS 9137.
        /// </summary>
        public const int STRING_ALLOW_ANALITYCS = 9137;
        public const int STRING_ADD_TO_IC_OPTION = 9138;
        public const int STRING_HOST = 9139;
        public const int STRING_USER_NAME = 9140;
        public const int IDS_IS_IN_DEMO_MODE_PRESS_UNLOCK_TO_SWITCH_ON = 9141;
        public const int STRING_NO_DEVICES_AVAILABLE_TITLE = 9142;
        public const int STRING_NO_DEVICES_AVAILABLE_TEXT = 9143;
        public const int STRING_EXCEPTIONCREATEFILE = 9144;
        /// <summary>
        /// The _3DOT variants alternate between forms with and without an article: 9145 and 9146
        /// for the data image, 9147 and 9148 for the audio CD image; IDS_CREATE_AN_AUDIO_IMAGE_3DOT
        /// at 9251 is yet another.
        /// </summary>
        public const int IDS_CREATE_A_DATA_IMAGE_3DOT = 9145;
        public const int IDS_CREATE_DATA_IMAGE_3DOT = 9146;
        public const int IDS_CREATE_AN_AUDIO_CD_IMAGE_3DOT = 9147;
        public const int IDS_CREATE_AUDIO_CD_IMAGE_3DOT = 9148;
        public const int IDS_GAMESPACE = 9149;
        public const int STRING_TRIAL_EXPIRED_CAPTION = 9150;
        public const int STRING_TRIAL_WARNING_CAPTION = 9151;
        public const int STRING_THANKS_TITLE = 9152;
        public const int STRING_THANK_YOU = 9153;
        public const int STRING_THANK_YOU_DESCRIPTION = 9154;
        public const int STRING_ADD_INSTANCES = 9155;
        public const int STRING_VISIT_ACCOUNT = 9156;
        public const int STRING_ENJOYED_APP = 9157;
        public const int STRING_GET_FULL_VERSION = 9158;
        public const int STRING_FIND_SPECIAL_PRICE = 9159;
        public const int STRING_FIND_SPECIAL_DISCOUNT = 9160;
        public const int STRING_NOTE_INTERNET_CONNECTION = 9161;
        public const int STRING_USE_PREV_VERSION = 9162;
        public const int STRING_UPGRADE_DISCOUNT = 9163;
        public const int STRING_ERR_NO_LICENSE = 9164;
        public const int STRING_ERR_NO_LICENSE_DECSR = 9165;
        public const int STRING_FEEL_FREE_TO_CONTACT = 9166;
        public const int STRING_ACTIVATE_NOW = 9167;
        public const int STRING_GET_UPDATE = 9168;
        public const int STRING_EVALUATE_DESCRIPTION = 9169;
        public const int STRING_THANKS_FOR_INSTALL = 9170;
        public const int STRING_THANKS_FOR_TRY = 9171;
        public const int STRING_VISIT_OFFICIAL_STORE = 9172;
        public const int STRING_SERIAL_PARAM = 9173;
        /// <summary>
        /// These short operation names run from IDS_MOUNT 9174 to IDS_PROTECT_USB 9189 in steps of
        /// one; IDS_MOUNT is separate from STRING_MOUNT 4225 and IDS_MOUNT_3DOT 9227.
        /// </summary>
        public const int IDS_MOUNT = 9174;
        public const int IDS_GRAB = 9175;
        public const int IDS_EDIT_DATA = 9176;
        public const int IDS_EDIT_AUDIO = 9177;
        public const int IDS_CONVERT = 9178;
        public const int IDS_BURN_IMAGE = 9179;
        public const int IDS_BURN_DATA = 9180;
        public const int IDS_BURN_AUDIO = 9181;
        public const int IDS_COPY = 9182;
        public const int IDS_ERASE = 9183;
        public const int IDS_VHD = 9184;
        public const int IDS_RAM = 9185;
        public const int IDS_TRUECRYPT = 9186;
        public const int IDS_BOOTABLE_USB = 9187;
        public const int IDS_VIRTUAL_RW = 9188;
        public const int IDS_PROTECT_USB = 9189;
        public const int STRING_SKIP = 9190;
        public const int STRING_NAME_IN_IC = 9191;
        public const int STRING_IC_FOLDER = 9192;
        public const int STRING_IMAGE_FILE_PATH = 9193;
        public const int STRING_DEVICE_LETTER = 9194;
        public const int STRING_ATTACHING_MEDIA_PRIORITY = 9195;
        public const int STRING_ENTER_PASSWORD = 9196;
        public const int STRING_VOLUME_FILE_SIZE = 9197;
        /// <summary>
        /// 9198 is skipped between STRING_VOLUME_FILE_SIZE 9197 and STRING_MERGE 9199.
        /// </summary>
        public const int STRING_MERGE = 9199;
        public const int STRING_CREATE_NEW = 9200;
        public const int STR_NUMBER_OF_COPIES = 9201;
        public const int STR_NUMBER_OF_COPIES_DENIED = 9202;
        public const int STR_NEW_FOLDER = 9203;
        public const int STRING_OPEN = 9204;
        public const int STRING_VALIDATION_TIMEOUT = 9205;
        public const int STRING_VALIDATION_TIMEOUT_DESCR = 9206;
        public const int STRING_NOTE_ACTIVATION = 9207;
        public const int STRING_THANKS_FOR_INST = 9208;
        public const int STRING_ACTIVATE_TRIAL_DESCR = 9209;
        public const int STRING_INCLUDE_SYSTEM_FOLDERS = 9210;
        public const int STRING_INCLUDE_SUB_FOLDERS = 9211;
        public const int STRING_MOST_POWERFUL_ULTIMATE = 9212;
        public const int STRING_CENTER = 9213;
        public const int STRING_FILL = 9214;
        public const int STRING_BOX_ART_IMAGE = 9215;
        public const int STRING_CHANGE_BOX_ART = 9216;
        public const int STRING_POSITION = 9217;
        public const int STRING_GENRE = 9218;
        public const int STRING_SAVE = 9219;
        public const int STRING_BOX_ART_IMAGE_RESTRICTIONS = 9220;
        public const int STRING_CHOOSE_IMAGE = 9221;
        /// <summary>
        /// The _ULTRA variants run 9222 to 9226, each apart from its plain form, e.g.
        /// IDS_RAM_CREATE_ULTRA 9223 against IDS_RAM_CREATE 8741.
        /// </summary>
        public const int IDS_BURN_AUDIO_DISC_ULTRA = 9222;
        public const int IDS_RAM_CREATE_ULTRA = 9223;
        public const int IDS_PROTECT_A_USB_ULTRA = 9224;
        public const int IDS_ADD_WRITABLE_VIRTUAL_DEVICE_ULTRA = 9225;
        public const int IDS_CREATE_AN_AUDIO_CD_IMAGE_ULTRA = 9226;
        public const int IDS_MOUNT_3DOT = 9227;
        public const int STR_REQUEST_SUPPORT = 9228;
        public const int STR_ADD_IMAGE_3DOT = 9229;
        public const int STR_CHECK_FOR_UPDATE_ULTRA = 9230;
        public const int IDS_SCAN_PC_FOR_IMAGES_ULTRA = 9231;
        public const int STRING_FIT = 9232;
        public const int STRING_STRETCH = 9233;
        public const int STRING_NO_IMAGE = 9234;
        public const int STRING_INCORRECT_IMAGE_FILE = 9235;
        public const int STRING_IMAGE_MEANS_PICTURE = 9236;
        public const int IDS_BURNING_MODE = 9237;
        public const int IDS_DISC_AT_ONCE = 9238;
        public const int IDS_TRACK_AT_ONCE = 9239;
        public const int STRING_MOUNT_TYPE_CREATE = 9240;
        public const int STRING_MOUNT_TYPE_EXISTING = 9241;
        public const int STRING_REMOVE_ALL_UPPER = 9242;
        public const int STRING_ADD_DRIVE = 9243;
        public const int STRING_EDIT = 9244;
        public const int STRING_TOPOLOGY = 9245;
        public const int STRING_THANK_YOU_DESCRIPTION_PRO = 9246;
        public const int STRING_THANKS_FOR_TRY_PRO = 9247;
        /// <summary>
        /// The _3DOT forms from STRING_GRAB_3DOT 9248 to 9259 are consecutive, except that
        /// STRING_NEW_DRIVE at 9249 sits among them.
        /// </summary>
        public const int STRING_GRAB_3DOT = 9248;
        public const int STRING_NEW_DRIVE = 9249;
        public const int STRING_GRAB_A_DISC_3DOT = 9250;
        public const int IDS_CREATE_AN_AUDIO_IMAGE_3DOT = 9251;
        public const int IDS_CONVERT_AN_IMAGE_3DOT = 9252;
        public const int IDS_BURN_AN_IMAGE_3DOT = 9253;
        public const int IDS_BURN_A_DATA_DISC_3DOT = 9254;
        public const int IDS_BURN_AN_AUDIO_DISC_3DOT = 9255;
        public const int IDS_COPY_A_DISC_3DOT = 9256;
        public const int IDS_ERASE_A_DISC_3DOT = 9257;
        public const int IDS_ADD_A_VHD_3DOT = 9258;
        public const int IDS_ADD_A_TRUECRYPT_FILE_3DOT = 9259;
        public const int IDS_IMAGE_KEY_ACCESS = 9260;
        public const int IDS_DRIVE_KEY_ACCESS = 9261;
        public const int IDS_GRAB_A_DISC_WITH_HINT = 9262;
        public const int IDS_ABOUT = 9263;
        public const int IDS_BUY_ADDITIONAL_PC = 9264;
        public const int IDS_DEVICE_CREATE_ERROR_INSTALL_SPTD = 9265;
        public const int IDS_MOUNT_OPTIONS = 9266;
        public const int IDS_CREATING_TRUECRYPT = 9267;
        /// <summary>
        /// The _PROTB names run 9268 to 9280 in steps of one, and IDS_UNMOUNT_PROTB stands apart at
        /// 9286.
        /// </summary>
        public const int IDS_MOUNT_PROTB = 9268;
        public const int IDS_ADD_PROTB = 9269;
        public const int IDS_GRAB_PROTB = 9270;
        public const int IDS_IMAGE_EDITOR_PROTB = 9271;
        public const int IDS_CONVERT_PROTB = 9272;
        public const int IDS_BURN_PROTB = 9273;
        public const int IDS_REMOVE_ALL_PROTB = 9274;
        public const int IDS_NEW_PROTB = 9275;
        public const int IDS_OPEN_PROTB = 9276;
        public const int IDS_SAVE_PROTB = 9277;
        public const int IDS_REFRESH_PROTB = 9278;
        public const int IDS_EJECT_PROTB = 9279;
        public const int IDS_ERASE_PROTB = 9280;
        public const int STRING_NO_ISCSI_FEAUTURE_AVAILABLE_TITLE = 9281;
        public const int STRING_NO_ISCSI_FEAUTURE_AVAILABLE_TEXT = 9282;
        public const int STRING_CHECK_UPDATES_AUTO = 9283;
        public const int STRING_CHECK_NOW = 9284;
        public const int STRING_THANK_YOU_LITE = 9285;
        public const int IDS_UNMOUNT_PROTB = 9286;
        public const int STRING_WORK_AFTER_EJECT = 9287;
        public const int STRING_ADD_DRIVE_ITEM = 9288;
        /// <summary>
        /// The tutorial skip at 9289 and the first-run texts at 9290 to 9294 are consecutive;
        /// IDS_FIRST_RUN_CATCH_DESCRIPTION and IDS_FIRST_RUN_MEET_CATCH share the wording family at
        /// 6260 and 6261.
        /// </summary>
        public const int IDS_SKIP_TUTORIAL = 9289;
        public const int IDS_FIRST_RUN_SCAN_PC_DESCRIPTION = 9290;
        public const int IDS_FIRST_RUN_IMAGES_DESCRIPTION = 9291;
        public const int IDS_FIRST_RUN_EMPTY_DRIVE_DESCRIPTION = 9292;
        public const int IDS_FIRST_RUN_GRAB_DISC_DESCRIPTION = 9293;
        public const int IDS_FIRST_EXPAND_LICENSE_DESCRIPTION = 9294;
        public const int STRING_REMOVING_ALL_DRIVES = 9295;
        public const int STRNG_ADD_DRIVE_DESCRIPTION = 9296;
        public const int IDS_ADD_IDE_WIZARD_PAID_DESCRIPTION = 9297;
        public const int IDS_EMPTY_DRIVE = 9298;
        public const int IDS_IMAGES_TAB = 9299;
        public const int IDS_EXPAND_YOUR_LICENSE = 9300;
        /// <summary>
        /// The ABLITE_PRO_FEATURE_DESCRIPTION entries run 9301 to 9306 in steps of one; 9310 is
        /// skipped later between 9309 and 9311.
        /// </summary>
        public const int IDS_GRABDISC_WIZARD_ABLITE_PRO_FEATURE_DESCRIPTION = 9301;
        public const int IDS_CREATE_DATA_IMAGE_WIZARD_ABLITE_PRO_FEATURE_DESCRIPTION = 9302;
        public const int IDS_BURN_PROTECTED_WIZARD_ABLITE_PRO_FEATURE_DESCRIPTION = 9303;
        public const int IDS_CREATE_AUDIO_IMAGE_WIZARD_ABLITE_PRO_FEATURE_DESCRIPTION = 9304;
        public const int IDS_BURNAUDIOCD_WIZARD_ABLITE_PRO_FEATURE_DESCRIPTION = 9305;
        public const int IDS_COPYDISC_WIZARD_ABLITE_PRO_FEATURE_DESCRIPTION = 9306;
        public const int IDS_BUY_ASTROBURN_PRO = 9307;
        public const int IDS_MINIMIZE_TO_TRAY = 9308;
        public const int IDS_BURN_MULTISESSION_DISC_PRECAUTION = 9309;
        public const int IDS_NOTADDED_IMAGE_TO_DATA = 9311;
        public const int IDS_AVAILABLE_SPACE_IS_EXCEEDED = 9312;
        public const int IDS_CHOOSE_ANOTHER_DISC_OR_REMOVE = 9313;
        public const int IDS_YOU_MAY_SELECT_BIGGER_SIZE = 9314;
        public const int STRING_THANK_YOU_DESCRIPTION_ABPRO = 9315;
        public const int STRING_THANKS_FOR_TRY_ABPRO = 9316;
        public const int IDS_WANT_MORE_QUESTION = 9317;
        public const int IDS_SOURCE_DEVICE = 9318;
        public const int IDS_DESTINATION_DEVICE = 9319;
        /// <summary>
        /// 9320 and 9321 are skipped after IDS_DESTINATION_DEVICE 9319.
        /// IDS_EDITIMAGE_WIZARD_PAID_RESTRICTION 9322 precedes IDS_EDITIMAGE_WIZARD_TITLE 9323,
        /// whereas the BOOTABLEUSB and PROTECTUSB titles at 8995 and 8996 follow their whole
        /// description block.
        /// </summary>
        public const int IDS_EDITIMAGE_WIZARD_PAID_RESTRICTION = 9322;
        public const int IDS_EDITIMAGE_WIZARD_TITLE = 9323;
        public const int IDS_YOU_CAN_START_TRIAL_LATER = 9324;
        public const int IDS_START_TRIAL = 9325;
        public const int IDS_WRITABLED_DEVICE_WIZARD_PAID_RESTRICTION = 9326;
        /// <summary>
        /// The backup-task entries run 9327 to 9358 without gaps; the schedule choices DAILY_AT
        /// 9342, WEEKLY_FROM 9343, EVERY 9344 and ON_EVENT 9345 are separate from WEEKLY_AT 9355
        /// and MONTHLY_AT 9356 further on.
        /// </summary>
        public const int IDS_BACKUP_TASKS = 9327;
        public const int IDS_CREATE_A_NEW_BACKUP_TASK = 9328;
        public const int IDS_BACKUP_SOURCE = 9329;
        public const int IDS_NEW_TASK_3DOT = 9330;
        public const int IDS_REMOVE_TASK_3DOT = 9331;
        public const int IDS_SCHEDULE = 9332;
        public const int IDS_EDIT_TASK_3DOT = 9333;
        public const int IDS_NEW_BACKUP_TASK = 9334;
        public const int IDS_SET_MAIL_NOTIFICATIONS = 9335;
        public const int IDS_INITIATED_TASKS = 9336;
        public const int IDS_SUCCESSFUL_TASKS = 9337;
        public const int IDS_FAILED_TASKS = 9338;
        public const int IDS_TO_RECIPIENTS_SEPARATED_BY_COMMA = 9339;
        public const int IDS_SETUP_CONNECTION = 9340;
        public const int IDS_LOCAL_OR_NETWORK_FOLDER = 9341;
        public const int IDS_DAILY_AT = 9342;
        public const int IDS_WEEKLY_FROM = 9343;
        public const int IDS_EVERY = 9344;
        public const int IDS_ON_EVENT = 9345;
        public const int IDS_MIRROR_DELETIONS = 9346;
        public const int IDS_OVERWRITE_CHANGED_FILES = 9347;
        public const int IDS_SET_EMAIL_NOTIFICATIONS = 9348;
        public const int IDS_START_TASK_AFTER_SAVE = 9349;
        public const int IDS_BACKUP_DESTINATION = 9350;
        public const int IDS_NAME = 9351;
        public const int IDS_YOU_HAVE_PARAM_VALIDATION_ERRORS = 9352;
        public const int IDS_PARAM_FIELD_IS_REQUIRED = 9353;
        public const int IDS_RECIPIENTS = 9354;
        public const int IDS_WEEKLY_AT = 9355;
        public const int IDS_MONTHLY_AT = 9356;
        public const int IDS_ITEMS_TO_BACKUP = 9357;
        public const int IDS_CANNOT_SET_ROOT_AS_SOURCE = 9358;
        /// <summary>
        /// The USB burn, grab and restore commands come as a 3DOT triple at 9359 to 9361 and a
        /// plain triple at 9362 to 9364 in the same order, so each plain name is its 3DOT
        /// counterpart plus 3: IDS_GRAB_FROM_USB_3DOT 9360 + 3 = 9363 = IDS_GRAB_FROM_USB.
        /// </summary>
        public const int IDS_BURN_TO_USB_3DOT = 9359;
        public const int IDS_GRAB_FROM_USB_3DOT = 9360;
        public const int IDS_RESTORE_USB_3DOT = 9361;
        public const int IDS_BURN_TO_USB = 9362;
        public const int IDS_GRAB_FROM_USB = 9363;
        public const int IDS_RESTORE_USB = 9364;
        /// <summary>
        /// IDS_BUTTON_SAVE_TEMPLATE at 9365 is the highest IDS_ value in the 9000s; the file then
        /// jumps back down to 5000.
        /// </summary>
        public const int IDS_BUTTON_SAVE_TEMPLATE = 9365;
        /// <summary>
        /// The STR_ constants from 5000 to 5483 mostly carry their value in the name, so
        /// STR_5004_OK is 5004, and file order follows value order here. The run skips many values,
        /// among them 5014, 5120, 5156 to 5160, 5174, 5176 to 5182, 5214, 5236, 5254, 5290, 5303,
        /// 5327, 5438 to 5453, 5457 and 5458.
        /// </summary>
        public const int STR_5000_YES = 5000;
        public const int STR_5001_NO = 5001;
        public const int STR_5002 = 5002;
        public const int STR_5003_CLOSE = 5003;
        public const int STR_5004_OK = 5004;
        public const int STR_5005_CANCEL = 5005;
        public const int STR_5006 = 5006;
        public const int STR_5007 = 5007;
        public const int STR_5008 = 5008;
        public const int STR_5009 = 5009;
        public const int STR_5010 = 5010;
        public const int STR_5011 = 5011;
        public const int STR_5012 = 5012;
        public const int STR_5013 = 5013;
        /// <summary>
        /// STR_5015_ERROR is 5015, a different constant from STR_ERROR at 6131.
        /// </summary>
        public const int STR_5015_ERROR = 5015;
        public const int STR_5016 = 5016;
        public const int STR_5017 = 5017;
        public const int STR_5018 = 5018;
        public const int STR_5019 = 5019;
        public const int STR_5020 = 5020;
        public const int STR_5021 = 5021;
        public const int STR_5022 = 5022;
        public const int STR_5023 = 5023;
        public const int STR_5024 = 5024;
        public const int STR_5025 = 5025;
        public const int STR_5026 = 5026;
        public const int STR_5027 = 5027;
        public const int STR_5028 = 5028;
        public const int STR_5029 = 5029;
        public const int STR_5030 = 5030;
        public const int STR_5031 = 5031;
        public const int STR_5032 = 5032;
        public const int STR_5033 = 5033;
        public const int STR_5034 = 5034;
        public const int STR_5035 = 5035;
        public const int STR_5036 = 5036;
        public const int STR_5037 = 5037;
        public const int STR_5038 = 5038;
        public const int STR_5039 = 5039;
        public const int STR_5040 = 5040;
        public const int STR_5041 = 5041;
        public const int STR_5042 = 5042;
        public const int STR_5043 = 5043;
        public const int STR_5044 = 5044;
        public const int STR_5045 = 5045;
        public const int STR_5046 = 5046;
        public const int STR_5047 = 5047;
        public const int STR_5048 = 5048;
        public const int STR_5049 = 5049;
        public const int STR_5050 = 5050;
        public const int STR_5051 = 5051;
        public const int STR_5052 = 5052;
        public const int STR_5053 = 5053;
        public const int STR_5054 = 5054;
        public const int STR_5055 = 5055;
        public const int STR_5056 = 5056;
        public const int STR_5057 = 5057;
        public const int STR_5058 = 5058;
        public const int STR_5059 = 5059;
        public const int STR_5060 = 5060;
        public const int STR_5061 = 5061;
        public const int STR_5062 = 5062;
        public const int STR_5063 = 5063;
        public const int STR_5064 = 5064;
        public const int STR_5065 = 5065;
        public const int STR_5066 = 5066;
        public const int STR_5067 = 5067;
        public const int STR_5068 = 5068;
        public const int STR_5069 = 5069;
        public const int STR_5070 = 5070;
        public const int STR_5071 = 5071;
        public const int STR_5072 = 5072;
        public const int STR_5073 = 5073;
        public const int STR_5074 = 5074;
        public const int STR_5075 = 5075;
        public const int STR_5076 = 5076;
        public const int STR_5077 = 5077;
        public const int STR_5078 = 5078;
        public const int STR_5079 = 5079;
        public const int STR_5080 = 5080;
        public const int STR_5081 = 5081;
        public const int STR_5082 = 5082;
        public const int STR_5083 = 5083;
        public const int STR_5084 = 5084;
        public const int STR_5085 = 5085;
        public const int STR_5086 = 5086;
        public const int STR_5087 = 5087;
        public const int STR_5088 = 5088;
        public const int STR_5089 = 5089;
        public const int STR_5090 = 5090;
        public const int STR_5091 = 5091;
        public const int STR_5092 = 5092;
        public const int STR_5093 = 5093;
        public const int STR_5094 = 5094;
        public const int STR_5095_TYPE = 5095;
        public const int STR_5096 = 5096;
        public const int STR_5097 = 5097;
        public const int STR_5098 = 5098;
        public const int STR_5099 = 5099;
        public const int STR_5100 = 5100;
        public const int STR_5101 = 5101;
        public const int STR_5102 = 5102;
        public const int STR_5103 = 5103;
        public const int STR_5104 = 5104;
        public const int STR_5105 = 5105;
        public const int STR_5106 = 5106;
        public const int STR_5107 = 5107;
        public const int STR_5108 = 5108;
        public const int STR_5109 = 5109;
        public const int STR_5110 = 5110;
        public const int STR_5111 = 5111;
        public const int STR_5112 = 5112;
        public const int STR_5113 = 5113;
        public const int STR_5114 = 5114;
        public const int STR_5115 = 5115;
        public const int STR_5116 = 5116;
        public const int STR_5117 = 5117;
        public const int STR_5118 = 5118;
        public const int STR_5119 = 5119;
        public const int STR_5121 = 5121;
        public const int STR_5122 = 5122;
        public const int STR_5123 = 5123;
        public const int STR_5124 = 5124;
        public const int STR_5125 = 5125;
        public const int STR_5126 = 5126;
        public const int STR_5127 = 5127;
        public const int STR_5128 = 5128;
        public const int STR_5129 = 5129;
        public const int STR_5130 = 5130;
        public const int STR_5131 = 5131;
        public const int STR_5132 = 5132;
        public const int STR_5133 = 5133;
        public const int STR_5134 = 5134;
        public const int STR_5135 = 5135;
        public const int STR_5136 = 5136;
        public const int STR_5137 = 5137;
        public const int STR_5138 = 5138;
        public const int STR_5139 = 5139;
        public const int STR_5140 = 5140;
        public const int STR_5141 = 5141;
        public const int STR_5142 = 5142;
        public const int STR_5143 = 5143;
        public const int STR_5144 = 5144;
        public const int STR_5145 = 5145;
        public const int STR_5146 = 5146;
        public const int STR_5147 = 5147;
        /// <summary>
        /// From 5148 to 5152 the names add a word after the number (SESSION, TRASK, MODE, INDEX,
        /// LENGTH), and the number still equals the value.
        /// </summary>
        public const int STR_5148_SESSION = 5148;
        public const int STR_5149_TRASK = 5149;
        public const int STR_5150_MODE = 5150;
        public const int STR_5151_INDEX = 5151;
        public const int STR_5152_LENGTH = 5152;
        public const int STR_5153 = 5153;
        public const int STR_5154 = 5154;
        public const int STR_5155 = 5155;
        public const int STR_5161 = 5161;
        public const int STR_5162 = 5162;
        public const int STR_5163 = 5163;
        public const int STR_5164 = 5164;
        public const int STR_5165 = 5165;
        public const int STR_5166 = 5166;
        public const int STR_5167 = 5167;
        public const int STR_5168 = 5168;
        public const int STR_5169 = 5169;
        public const int STR_5170 = 5170;
        public const int STR_5171 = 5171;
        public const int STR_5172 = 5172;
        public const int STR_5173 = 5173;
        public const int STR_5175 = 5175;
        public const int STR_5183 = 5183;
        public const int STR_5184 = 5184;
        public const int STR_5185 = 5185;
        public const int STR_5186 = 5186;
        public const int STR_5187 = 5187;
        public const int STR_5188 = 5188;
        public const int STR_5189 = 5189;
        public const int STR_5190 = 5190;
        public const int STR_5191 = 5191;
        public const int STR_5192 = 5192;
        public const int STR_5193 = 5193;
        public const int STR_5194 = 5194;
        public const int STR_5195 = 5195;
        public const int STR_5196 = 5196;
        public const int STR_5197 = 5197;
        public const int STR_5198 = 5198;
        /// <summary>
        /// The number in this name is 5198 but its value is 5199, one above STR_5198, which holds
        /// 5198.
        /// </summary>
        public const int STR_5198_IMAGE_TYPE = 5199;
        public const int STR_5200 = 5200;
        public const int STR_5201 = 5201;
        public const int STR_5202 = 5202;
        public const int STR_5203 = 5203;
        public const int STR_5204 = 5204;
        public const int STR_5205 = 5205;
        public const int STR_5206 = 5206;
        public const int STR_5207 = 5207;
        public const int STR_5208 = 5208;
        public const int STR_5209 = 5209;
        public const int STR_5210 = 5210;
        public const int STR_5211 = 5211;
        public const int STR_5212 = 5212;
        public const int STR_5213 = 5213;
        public const int STR_5215 = 5215;
        public const int STR_5216 = 5216;
        public const int STR_5217 = 5217;
        public const int STR_5218 = 5218;
        public const int STR_5219_RECENTLY_USED_IMAGES = 5219;
        public const int STR_5220 = 5220;
        public const int STR_5221 = 5221;
        /// <summary>
        /// STR_5222_VERSION 5222 is separate from IDS_VERSION 8178.
        /// </summary>
        public const int STR_5222_VERSION = 5222;
        public const int STR_5223 = 5223;
        public const int STR_5224 = 5224;
        public const int STR_5225 = 5225;
        public const int STR_5226 = 5226;
        public const int STR_5227 = 5227;
        /// <summary>
        /// These two are consecutive; other update-check constants are IDS_CHECK_FOR_UPDATES 532,
        /// MANAGER_MSG_CHECK_UPDATES 64067, STR_CHECK_FOR_UPDATE_ULTRA 9230 and
        /// STRING_CHECK_UPDATES_AUTO 9283.
        /// </summary>
        public const int STR_5228_CHECK_FOR_UPDATE = 5228;
        public const int STR_5229_CHECK_FOR_UPDATE_MONTHLY = 5229;
        public const int STR_5230 = 5230;
        /// <summary>
        /// STR_5231_YES_AMP and STR_5232_NO_AMP are separate from STR_5000_YES and STR_5001_NO.
        /// </summary>
        public const int STR_5231_YES_AMP = 5231;
        public const int STR_5232_NO_AMP = 5232;
        public const int STR_5233 = 5233;
        public const int STR_5234 = 5234;
        public const int STR_5235 = 5235;
        public const int STR_5237 = 5237;
        public const int STR_5238 = 5238;
        public const int STR_5239 = 5239;
        public const int STR_5240 = 5240;
        public const int STR_5241 = 5241;
        public const int STR_5242 = 5242;
        public const int STR_5243 = 5243;
        public const int STR_5244 = 5244;
        public const int STR_5245 = 5245;
        public const int STR_5246 = 5246;
        public const int STR_5247 = 5247;
        public const int STR_5248 = 5248;
        public const int STR_5249 = 5249;
        public const int STR_5250 = 5250;
        public const int STR_5251 = 5251;
        public const int STR_5252 = 5252;
        public const int STR_5253_ADD_VIRTUAL_DRIVE = 5253;
        public const int STR_5255 = 5255;
        public const int STR_5256 = 5256;
        public const int STR_5257 = 5257;
        public const int STR_5258 = 5258;
        public const int STR_5259 = 5259;
        public const int STR_5260 = 5260;
        public const int STR_5261 = 5261;
        public const int STR_5262 = 5262;
        public const int STR_5263 = 5263;
        public const int STR_5264 = 5264;
        public const int STR_5265 = 5265;
        public const int STR_5266 = 5266;
        public const int STR_5267 = 5267;
        public const int STR_5268 = 5268;
        public const int STR_5269 = 5269;
        public const int STR_5270 = 5270;
        public const int STR_5271 = 5271;
        public const int STR_5272 = 5272;
        public const int STR_5273 = 5273;
        public const int STR_5274 = 5274;
        public const int STR_5275 = 5275;
        public const int STR_5276 = 5276;
        public const int STR_5277 = 5277;
        public const int STR_5278 = 5278;
        public const int STR_5279 = 5279;
        public const int STR_5280 = 5280;
        public const int STR_5281 = 5281;
        public const int STR_5282 = 5282;
        public const int STR_5283 = 5283;
        public const int STR_5284 = 5284;
        public const int STR_5285 = 5285;
        public const int STR_5286 = 5286;
        public const int STR_5287 = 5287;
        public const int STR_5288 = 5288;
        public const int STR_5289 = 5289;
        /// <summary>
        /// The connection-settings entries from 5291 to 5298 are consecutive; STR_5294_PORT differs
        /// from STR_5294_PORT_WITHOUT_DOTS 9048, IDS_PORT 8873 and STRING_PORT 4601, and
        /// STR_5293_HOST from STRING_HOST 9139.
        /// </summary>
        public const int STR_5291_CONNECTION_SETTINGS = 5291;
        public const int STR_5292_USE_PROXY = 5292;
        public const int STR_5293_HOST = 5293;
        public const int STR_5294_PORT = 5294;
        public const int STR_5295_USER_NAME = 5295;
        public const int STR_5296_PASSWORD = 5296;
        public const int STR_5297_ENABLE_AUTHENTICATION = 5297;
        public const int STR_5298_MORE_INFO = 5298;
        public const int STR_5299 = 5299;
        /// <summary>
        /// STR_5300_ENABLE_CMD_LINE and its tooltip at 5301 form a pair;
        /// STRING_ENABLE_CMD_LINE_CONFIRMATION at 4345 is another constant.
        /// </summary>
        public const int STR_5300_ENABLE_CMD_LINE = 5300;
        public const int STR_5301_ENABLE_CMD_LINE_TOOLTIP = 5301;
        public const int STR_5302 = 5302;
        public const int STR_5304 = 5304;
        public const int STR_5305 = 5305;
        public const int STR_5306 = 5306;
        public const int STR_5307 = 5307;
        public const int STR_5308 = 5308;
        public const int STR_5309 = 5309;
        public const int STR_5310 = 5310;
        public const int STR_5311 = 5311;
        public const int STR_5312 = 5312;
        public const int STR_5313 = 5313;
        public const int STR_5314 = 5314;
        public const int STR_5315 = 5315;
        public const int STR_5316 = 5316;
        public const int STR_5317 = 5317;
        public const int STR_5318 = 5318;
        public const int STR_5319 = 5319;
        public const int STR_5320 = 5320;
        public const int STR_5321 = 5321;
        public const int STR_5322 = 5322;
        public const int STR_5323 = 5323;
        public const int STR_5324 = 5324;
        public const int STR_5325 = 5325;
        public const int STR_5326 = 5326;
        public const int STR_5328 = 5328;
        public const int STR_5329 = 5329;
        public const int STR_5330 = 5330;
        public const int STR_5331 = 5331;
        public const int STR_5332 = 5332;
        public const int STR_5333 = 5333;
        public const int STR_5334 = 5334;
        public const int STR_5335 = 5335;
        public const int STR_5336 = 5336;
        public const int STR_5337 = 5337;
        public const int STR_5338 = 5338;
        public const int STR_5339 = 5339;
        public const int STR_5340 = 5340;
        public const int STR_5341 = 5341;
        public const int STR_5342_FILE_ASSOCIATIONS = 5342;
        public const int STR_5343_INTEGRATION_MOUNT_ON_EMPTY = 5343;
        public const int STR_5344 = 5344;
        public const int STR_5345 = 5345;
        public const int STR_5346 = 5346;
        public const int STR_5347 = 5347;
        public const int STR_5348_CURRENT_OPERATION = 5348;
        public const int STR_5349 = 5349;
        public const int STR_5350 = 5350;
        public const int STR_5351 = 5351;
        public const int STR_5352 = 5352;
        public const int STR_5353_SIZE = 5353;
        public const int STR_5354 = 5354;
        /// <summary>
        /// Here the number follows the words and still equals the value 5355;
        /// STRING_HINT_CTX_MENU_ITEMS at 4444 is a separate constant.
        /// </summary>
        public const int STR_CTX_MENU_ITEMS_5355 = 5355;
        public const int STR_5356 = 5356;
        public const int STR_5357 = 5357;
        public const int STR_5358 = 5358;
        public const int STR_5359 = 5359;
        public const int STR_5360 = 5360;
        public const int STR_5361 = 5361;
        public const int STR_5362 = 5362;
        public const int STR_5363 = 5363;
        public const int STR_5364 = 5364;
        public const int STR_5365 = 5365;
        public const int STR_5366 = 5366;
        public const int STR_5367 = 5367;
        public const int STR_5368 = 5368;
        public const int STR_5369 = 5369;
        public const int STR_5370 = 5370;
        public const int STR_5371 = 5371;
        public const int STR_5372 = 5372;
        public const int STR_5373 = 5373;
        public const int STR_5374 = 5374;
        public const int STR_5375 = 5375;
        public const int STR_5376 = 5376;
        public const int STR_5377 = 5377;
        public const int STR_5378 = 5378;
        public const int STR_5379 = 5379;
        public const int STR_5380 = 5380;
        public const int STR_5381 = 5381;
        public const int STR_5382 = 5382;
        public const int STR_5383 = 5383;
        public const int STR_5384 = 5384;
        public const int STR_5385 = 5385;
        public const int STR_5386 = 5386;
        public const int STR_5387 = 5387;
        public const int STR_5388 = 5388;
        public const int STR_5389 = 5389;
        public const int STR_5390 = 5390;
        public const int STR_5391 = 5391;
        public const int STR_5392 = 5392;
        public const int STR_5393 = 5393;
        public const int STR_5394 = 5394;
        public const int STR_5395 = 5395;
        public const int STR_5396 = 5396;
        public const int STR_5397 = 5397;
        /// <summary>
        /// STR_5398_IMAGE_TOPOLOGY_INFO_SHOW and STR_5399_IMAGE_TOPOLOGY_INFO are consecutive, the
        /// _SHOW form first.
        /// </summary>
        public const int STR_5398_IMAGE_TOPOLOGY_INFO_SHOW = 5398;
        public const int STR_5399_IMAGE_TOPOLOGY_INFO = 5399;
        public const int STR_5400 = 5400;
        public const int STR_5401 = 5401;
        public const int STR_5402 = 5402;
        public const int STR_5403 = 5403;
        public const int STR_5404 = 5404;
        public const int STR_5405_PREFERENCES = 5405;
        public const int STR_5406_HOT_KEYS = 5406;
        public const int STR_5407 = 5407;
        public const int STR_5408 = 5408;
        public const int STR_5409 = 5409;
        public const int STR_5410 = 5410;
        public const int STR_5411 = 5411;
        public const int STR_5412 = 5412;
        public const int STR_5413 = 5413;
        public const int STR_5414 = 5414;
        public const int STR_5415 = 5415;
        public const int STR_5416 = 5416;
        public const int STR_5417 = 5417;
        public const int STR_5418 = 5418;
        public const int STR_5419 = 5419;
        public const int STR_5420 = 5420;
        public const int STR_5421 = 5421;
        public const int STR_5422 = 5422;
        public const int STR_5423 = 5423;
        public const int STR_5424 = 5424;
        public const int STR_5425 = 5425;
        public const int STR_5426 = 5426;
        public const int STR_5427 = 5427;
        public const int STR_5428 = 5428;
        public const int STR_5429 = 5429;
        public const int STR_5430 = 5430;
        public const int STR_5431 = 5431;
        public const int STR_5432 = 5432;
        public const int STR_5433 = 5433;
        public const int STR_5434 = 5434;
        public const int STR_5435 = 5435;
        public const int STR_5436 = 5436;
        public const int STR_5437 = 5437;
        public const int STR_5454 = 5454;
        public const int STR_5455 = 5455;
        public const int STR_5456 = 5456;
        public const int STR_5459 = 5459;
        public const int STR_5460 = 5460;
        public const int STR_5461 = 5461;
        public const int STR_5462 = 5462;
        public const int STR_5463 = 5463;
        public const int STR_5464 = 5464;
        public const int STR_5465 = 5465;
        public const int STR_5466 = 5466;
        public const int STR_5467 = 5467;
        public const int STR_5468 = 5468;
        public const int STR_5469 = 5469;
        public const int STR_5470 = 5470;
        public const int STR_5471 = 5471;
        public const int STR_5472 = 5472;
        public const int STR_5473 = 5473;
        public const int STR_5474 = 5474;
        public const int STR_5475 = 5475;
        public const int STR_5476 = 5476;
        public const int STR_5477 = 5477;
        public const int STR_5478 = 5478;
        public const int STR_5479 = 5479;
        public const int STR_5480 = 5480;
        public const int STR_5481 = 5481;
        public const int STR_5482 = 5482;
        public const int STR_5483 = 5483;
        /// <summary>
        /// A new mixed-prefix run begins at 6000 and climbs in file order to 6534 with occasional
        /// skips, mixing STRING_, STR_, IDS_ and MANAGER_MSG_ names in one range. The KEYFILES
        /// entries put the base name at 6000 and its ADD, REMOVE and GENERATE actions at 6001 to
        /// 6003.
        /// </summary>
        public const int STRING_TRUECRYPT_KEYFILES = 6000;
        public const int STRING_TRUECRYPT_KEYFILES_ADD = 6001;
        public const int STRING_TRUECRYPT_KEYFILES_REMOVE = 6002;
        public const int STRING_TRUECRYPT_KEYFILES_GENERATE = 6003;
        /// <summary>
        /// The two volatile RAM structure options SAVE 6004 and CLEAR 6005 are consecutive.
        /// </summary>
        public const int STRING_RAM_VOLATILE_SAVE_STRUCTURE = 6004;
        public const int STRING_RAM_VOLATILE_CLEAR_STRUCTURE = 6005;
        public const int STRING_PHYSICAL_DRIVE = 6006;
        public const int STRING_CHOOSE_DEVICE = 6007;
        public const int STRING_BUS_TYPE = 6008;
        /// <summary>
        /// These two shell menu items at 6009 and 6010 share the IDS_SHELLEXTIMAGE_MENU_ prefix but
        /// not the 509 to 514 layout, so the menu-plus-3 hint rule there does not apply to them.
        /// </summary>
        public const int IDS_SHELLEXTIMAGE_MENU_MOUNT_VIRTUAL = 6009;
        public const int IDS_SHELLEXTIMAGE_MENU_MOUNT_PHYSICAL = 6010;
        public const int IDS_CDTEXT_TITLE = 6011;
        public const int IDS_CDTEXT_PERFORMER = 6012;
        public const int STRING_ACTIVATE_WITH_WEB_SERVER = 6013;
        public const int STRING_ACTIVATE_WITH_LSERVER = 6014;
        public const int STRING_CHOOSE_COMP_WHERE_LS = 6015;
        public const int STRING_CONNECTION_ERROR_ACTIVATION = 6016;
        /// <summary>
        /// The subscription and account texts run contiguously from STR_SUBSCRIPTION 6017 to
        /// STR_ENJOYED_SMTH 6060. STR_DAYS_LEFT 6026 differs from STRING_DAYS_LEFT 4440.
        /// </summary>
        public const int STR_SUBSCRIPTION = 6017;
        public const int STR_WANT_TO_UPGRADE = 6018;
        public const int STR_DO_YOU_WANT_TO_PROLONG = 6019;
        public const int STR_CLICK_BUTTON_FOLLOW_INSTRUCTIONS = 6020;
        public const int STR_USER_IS_BLOCKED = 6021;
        public const int STR_INVALID_CREDENTIALS = 6022;
        public const int STR_SUPPORT_TEAM = 6023;
        public const int STR_FREE_SUBSCRIPTION = 6024;
        public const int STR_PAID_SUBSCRIPTION = 6025;
        public const int STR_DAYS_LEFT = 6026;
        public const int STR_EXPIRES_ON_DATE = 6027;
        public const int STR_LIFETIME = 6028;
        public const int STR_PLEASE_VALIDATE_EMAIL = 6029;
        public const int STR_EXTEND_YOUR_SUBSCRIPTION = 6030;
        public const int STR_BUY_SUBSCRIPTION_TO_COINTINUE = 6031;
        public const int STR_REACTIVATE_SUBSCRIPTION = 6032;
        public const int STR_DURING_FREE_SUBSCRIPTION = 6033;
        public const int STR_YOU_CAN_PROLONG_SUBSCRIPTION = 6034;
        public const int STR_PLEASE_ACTIVATE_FREE_SUBSCRIPTION = 6035;
        public const int STR_EMAIL_IS_NOT_ACTIVATED_YET = 6036;
        public const int STR_FREE_SUBSCRIPTION_EXPIRED = 6037;
        public const int STR_EMAIL_IS_USED = 6038;
        public const int STR_DIFF_OWNER = 6039;
        public const int STR_ACTIVATION = 6040;
        public const int STR_SUBSCRIPTION_INFO = 6041;
        public const int STR_SUBSCRIPTION_NOTE = 6042;
        public const int STR_FORGOT_PASSWORD = 6043;
        public const int STR_EMAIL_C = 6044;
        public const int STR_REGISTRATION = 6045;
        public const int STR_ENTER_EMAIL = 6046;
        public const int STR_REGISTRATION_NOTE = 6047;
        public const int STR_SUBSCRIPTION_PLAN = 6048;
        public const int STR_CHOOSE_SUBSCRIPTION = 6049;
        public const int STR_LOGIN_NOTE = 6050;
        public const int STR_HAVE_ACCOUNT = 6051;
        public const int STR_GET_FREE_DAYS = 6052;
        public const int STR_NEW_TO = 6053;
        public const int STR_GET_PASSWORD = 6054;
        public const int STR_TOOLBAR_VIRTUAL_BURNER = 6055;
        public const int STR_EMAIL_VERIFICATION_NEEDED = 6056;
        public const int STR_EMAIL_VERIFICATION_GUIDE = 6057;
        public const int STR_REFRESH_ACTIVATION_STATUS = 6058;
        public const int STR_VISIT_ONLINE_STORE = 6059;
        public const int STR_ENJOYED_SMTH = 6060;
        /// <summary>
        /// The partition triple CREATING_PARTITION 6061, _SUCCEDED 6062, _FAILED 6063 has the same
        /// layout as the MBR rewrite states at 8784 to 8786.
        /// </summary>
        public const int IDS_CREATING_PARTITION = 6061;
        public const int IDS_CREATING_PARTITION_SUCCEDED = 6062;
        public const int IDS_CREATING_PARTITION_FAILED = 6063;
        public const int STR_CREATE_PARTITION = 6064;
        public const int STR_BOOT_TYPE = 6065;
        public const int IDS_CANT_BE_USED_RIGHT_NOW = 6066;
        public const int IDS_NON_ATAPI_DEVICE = 6067;
        /// <summary>
        /// STR_6068 is 6068, the only constant from 6000 up whose name is its value.
        /// </summary>
        public const int STR_6068 = 6068;
        public const int IDS_BACKUP = 6069;
        public const int IDS_ENABLE_ALL = 6070;
        public const int IDS_DISABLE_ALL = 6071;
        public const int IDS_NEW_TASK = 6072;
        public const int IDS_SHOW_LOG = 6073;
        public const int IDS_TRAY_NOTIFICATION_HEADER = 6074;
        public const int IDS_TRAY_NOTIFICATION_DESCRIPTION = 6075;
        public const int STR_MAIL_SMTP_SERVER = 6076;
        public const int STR_MAIL_CONNECTION_TYPE = 6077;
        public const int STR_MAIL_SMTP_AUTHENTICATION = 6078;
        public const int STR_MAIL_SERVER = 6079;
        public const int STR_MAIL_CONNECTION_REGULAR = 6080;
        public const int STR_MAIL_CONNECTION_TLS = 6081;
        /// <summary>
        /// There are two trios of task states: IDS_TASK_STARTED, _FINISHED and _FAILED at 6082 to
        /// 6084, and STR_TASK_STARTED, _FINISHED and _FAILED at 6132 to 6134, with
        /// IDS_TASK_FINISHED_WITH_ERRORS apart at 6143. The IDS_TASK_FAILED_ reasons continue at
        /// 6085 to 6090.
        /// </summary>
        public const int IDS_TASK_STARTED = 6082;
        public const int IDS_TASK_FINISHED = 6083;
        public const int IDS_TASK_FAILED = 6084;
        public const int IDS_TASK_FAILED_MOUNT = 6085;
        public const int IDS_TASK_FAILED_SOURCE_UNREACH = 6086;
        public const int IDS_TASK_FAILED_DEST_UNREACH = 6087;
        public const int IDS_TASK_FAILED_NO_SAPCE = 6088;
        public const int IDS_TASK_FAILED_BACKUP = 6089;
        public const int IDS_TASK_FAILED_IMAGE_PASSWORD = 6090;
        public const int IDS_CANT_SET_FOLDER_AS_DESTINATION = 6091;
        /// <summary>
        /// IDS_ENABLE 6092 and IDS_NEW_3DOT 6093 are consecutive; IDS_ENABLE_ALL 6070 and
        /// IDS_NEW_TASK 6072 are elsewhere.
        /// </summary>
        public const int IDS_ENABLE = 6092;
        public const int IDS_NEW_3DOT = 6093;
        public const int STR_MAIL_USE_SERVER = 6094;
        public const int STR_SPECIFIED_FOLDER_NOT_EXISTS = 6095;
        public const int STR_MAIL_SERVER_IS_NOT_SET = 6096;
        /// <summary>
        /// The mail-test texts run STR_MAIL_SEND_TEST 6097, _FAILED 6098, _SUCCESS 6099 and
        /// STR_MAIL_SENDING_TEST 6100, failure before success; the SMTP settings labels sit at 6076
        /// to 6081 and STR_MAIL_USE_SERVER at 6094.
        /// </summary>
        public const int STR_MAIL_SEND_TEST = 6097;
        public const int STR_MAIL_SEND_TEST_FAILED = 6098;
        public const int STR_MAIL_SEND_TEST_SUCCESS = 6099;
        public const int STR_MAIL_SENDING_TEST = 6100;
        public const int STRING_SOURCE_DEST_FOLDER_WARN = 6101;
        public const int STR_START_NOW = 6102;
        public const int STR_OPEN_SOURCE = 6103;
        public const int STR_OPEN_DESTINATION = 6104;
        public const int STR_EDIT_BACKUP_TASK = 6105;
        /// <summary>
        /// The remove, disable and enable questions are 6106, 6107 and 6108; the start question
        /// STR_DO_YOU_WANT_TO_START_TASK is apart at 6116, and the STR_CONFIRM_*_BACKUP_TASK forms
        /// at 6160 to 6162 are separate constants.
        /// </summary>
        public const int STR_DO_YOU_WANT_TO_REMOVE_TASK = 6106;
        public const int STR_DO_YOU_WANT_TO_DISABLE_TASK = 6107;
        public const int STR_DO_YOU_WANT_TO_ENABLE_TASK = 6108;
        public const int STR_VIEW_LOGS_3DOT = 6109;
        public const int STR_FREQUENCY = 6110;
        public const int STR_NEXT_START = 6111;
        public const int STR_STOP_TASK_ASK = 6112;
        public const int STR_GOT_IT_DO_NOT_SHOW_MESSAGE_AGAIN = 6113;
        public const int IDS_ON_EVENT_TOOLTIP = 6114;
        public const int IDS_CANT_CONNECT_DTNET = 6115;
        public const int STR_DO_YOU_WANT_TO_START_TASK = 6116;
        /// <summary>
        /// The frequency texts are not in unit order: IDS_EVERY_PARAM_MINUTES 6117, then
        /// IDS_EVERY_PARAM_DAYS 6122 and IDS_EVERY_PARAM_HOURS 6123, with IDS_PARAM_HOURS 6124 and
        /// IDS_PARAM_MINUTES 6125 after them.
        /// </summary>
        public const int IDS_EVERY_PARAM_MINUTES = 6117;
        public const int STR_RAM_AND_VHD_SIZE_MUST_BE_EQUAL = 6118;
        public const int STR_RAM_SIZE_CHANGED_AS_VHD = 6119;
        public const int STR_SUBSCRIPTION_EXPIRED = 6120;
        public const int STR_SUBSCRIPTION_EXPIRED_DESC = 6121;
        public const int IDS_EVERY_PARAM_DAYS = 6122;
        public const int IDS_EVERY_PARAM_HOURS = 6123;
        public const int IDS_PARAM_HOURS = 6124;
        public const int IDS_PARAM_MINUTES = 6125;
        /// <summary>
        /// STR_BACKUP_TASK_STARTED, _SUCCESS and _FAILED take 6126 to 6128, success before failure
        /// as in the wizard triples.
        /// </summary>
        public const int STR_BACKUP_TASK_STARTED = 6126;
        public const int STR_BACKUP_TASK_SUCCESS = 6127;
        public const int STR_BACKUP_TASK_FAILED = 6128;
        public const int STR_TASK_NAME = 6129;
        public const int STR_DESTINATION = 6130;
        public const int STR_ERROR = 6131;
        public const int STR_TASK_STARTED = 6132;
        public const int STR_TASK_FINISHED = 6133;
        public const int STR_TASK_FAILED = 6134;
        public const int STR_TASK_HEADER = 6135;
        public const int STR_DONE = 6136;
        public const int STR_FAILED = 6137;
        public const int STR_TASK_CANCELED = 6138;
        public const int STR_LAST_STATUS = 6139;
        public const int STR_SHUTDOWN_PENDING_TASK_ASK = 6140;
        public const int STR_FINISHED_WITH_ERRORS = 6141;
        public const int IDS_ALWAYS_EXECUTE_TASK = 6142;
        public const int IDS_TASK_FINISHED_WITH_ERRORS = 6143;
        public const int STR_NEVER = 6144;
        public const int STR_DO_NOT_SCHEDULE = 6145;
        public const int STR_RAR = 6146;
        public const int STR_RAR_IMAGES = 6147;
        public const int STR_READ_SPEED = 6148;
        /// <summary>
        /// STR_MINUTE 6149, STR_HOUR 6150 and STR_DAY 6151 are in ascending unit order, one apart.
        /// </summary>
        public const int STR_MINUTE = 6149;
        public const int STR_HOUR = 6150;
        public const int STR_DAY = 6151;
        public const int STR_WAITING = 6152;
        public const int STR_IDLE = 6153;
        public const int STR_ARCHIVES = 6154;
        public const int STR_USER_IS_BLOCKED_CONTACT_SUPPORT = 6155;
        public const int STR_NEW_BACKUP = 6156;
        public const int STR_EDIT_BACKUP = 6157;
        public const int STR_LAST_RESULT = 6158;
        public const int STR_TOOLS = 6159;
        public const int STR_CONFIRM_ENABLE_BACKUP_TASK = 6160;
        public const int STR_CONFIRM_REMOVE_BACKUP_TASK = 6161;
        public const int STR_CONFIRM_START_BACKUP_TASK = 6162;
        public const int STR_ARE_YOU_SURE_RESTORE_DEFAULT_SOURCES = 6163;
        public const int STR_MAIL_WONT_BE_SENT = 6164;
        public const int STR_BACKUP_TASK_NAME_ALREADY_CREATED_TITLE = 6165;
        public const int STR_BACKUP_TASK_NAME_ALREADY_CREATED_DESC = 6166;
        public const int STR_DEVICE_WILL_BE_FORMATTED = 6167;
        public const int IDS_EMPTY_DATA_IMAGE = 6168;
        public const int IDS_GRAB_CHECK_PATH = 6169;
        public const int IDS_NOLETTER_ERROR = 6170;
        public const int IDS_NOLETTER_WARNING = 6171;
        public const int IDS_RESTORE_SUCCESS = 6172;
        public const int IDS_RESTORE_FAILED = 6173;
        public const int STRING_WAIT_MSG_RESTORING_USB = 6174;
        public const int STRING_START_BURNING_TO = 6175;
        public const int STR_DO_YOU_WANT_TO_CONTINUE = 6176;
        public const int STRING_START_GRABBING_FROM = 6177;
        public const int STRING_LOG_FINISH_WRITTING = 6178;
        public const int STRING_USB_DEVICES = 6179;
        public const int STRING_LOG_FAILED_WRITE_IMAGE = 6180;
        public const int STR_ERROR_DEPRECATED_SYNTAX = 6181;
        public const int STR_7Z_IMAGES = 6182;
        public const int STR_FULL_PACK = 6183;
        public const int STR_LICENSE_FULL_PACK_DESC = 6184;
        public const int STR_ERROR_PASSWORD_ONLY_ASSCII = 6185;
        public const int STRING_ERR_NO_ARCHIVE_VOLUMES = 6186;
        public const int STRING_MOUNTFROMEXPLORER = 6187;
        public const int STRING_MOUNTASCRYPTED = 6188;
        public const int STR_FAVORITES = 6189;
        public const int STR_ADD_TO_FAVORITES = 6190;
        public const int STR_REMOVE_FROM_FAVORITES = 6191;
        public const int STR_SAVE_AND_PROTECT = 6192;
        public const int STR_MISC = 6193;
        public const int STR_CREATE_A_BACKUP_TASK = 6194;
        public const int IDS_ITEMS_TO_BACKUP_TOOLTIP = 6195;
        public const int STR_SEARCH = 6196;
        public const int STR_ENCRYPTED_IMAGES = 6197;
        /// <summary>
        /// MANAGER_MSG_HC_IMAGES uses the prefix of the 64500 image-format run but a value in the
        /// 6000 run.
        /// </summary>
        public const int MANAGER_MSG_HC_IMAGES = 6198;
        public const int STR_TOTAL = 6199;
        /// <summary>
        /// WINDOWS_INTEGRATION comes as TAB_NAME 6200, NAME 6201 and DISC 6202, one apart, whereas
        /// the eight features at 8926 to 8949 place the same three kinds eight apart.
        /// </summary>
        public const int IDS_LICENSE_FEATURES_TAB_NAME_WINDOWS_INTEGRATION = 6200;
        public const int IDS_LICENSE_FEATURES_NAME_WINDOWS_INTEGRATION = 6201;
        public const int IDS_LICENSE_FEATURES_DISC_WINDOWS_INTEGRATION = 6202;
        public const int IDS_ADD_DRIVE_TO_MOUNT = 6203;
        public const int IDS_CREATE_A_RAM_DISK_3DOT = 6204;
        public const int IDS_CREATE_AN_IMAGE_3DOT = 6205;
        public const int STR_SEND_A_FILE = 6206;
        public const int STR_SEND_A_FOLDER = 6207;
        public const int STR_FORGET_THIS_PC = 6208;
        public const int STR_FIND_AND_ADD_NETWORK_DEVICE = 6209;
        public const int STR_REFRESH_NETWORK_DEVICES = 6210;
        public const int STR_FIND_LITE_APPS_IN_LOCAL_NETWORK = 6211;
        /// <summary>
        /// The entries from STR_SEND_A_FILE 6206 to IDS_CATCH_CANT_SET_SYSTEM 6268 run in steps of
        /// one apart from 6221 and 6257, and both CATCH and THROW names live in this span.
        /// </summary>
        public const int STR_CATCH_TITLE = 6212;
        public const int STR_CATCH_SETTINGS_TITLE = 6213;
        public const int STR_MY_IP = 6214;
        public const int STR_PC_NAME = 6215;
        public const int STR_SAVE_RECEIVED_FILES_TO = 6216;
        public const int STR_SHARE_FROM_EXPLORER = 6217;
        public const int STR_CATCH_SETTINGS_DESCRIPTION = 6218;
        public const int STR_SHARE_WITH_CATCH = 6219;
        public const int STR_DEFAULT_PORT_COL = 6220;
        public const int IDS_PC_NAME_INCORRECT_SYMBOLS = 6222;
        public const int STR_SEND_TO = 6223;
        public const int STR_PORT_IS_USED_CHOSE_ANOTHER = 6224;
        public const int STR_FILE_SHARING_ACTIVE_WARNING = 6225;
        public const int STR_DESTINATION_FOLDER_INVALID = 6226;
        public const int STR_PORT_IS_USED_SENDING_DISABLED = 6227;
        /// <summary>
        /// IDS_DATA_SENT_SUCCESSFULLY 6228 and IDS_DATA_SENT_FAILED 6229 are paired here, while
        /// IDS_DATA_RECEIVED_SUCCESSFULLY sits at 6265.
        /// </summary>
        public const int IDS_DATA_SENT_SUCCESSFULLY = 6228;
        public const int IDS_DATA_SENT_FAILED = 6229;
        /// <summary>
        /// IDS_PROTOCOL_HIGHER 6230 and IDS_PROTOCOL_LOWER 6251 are not adjacent.
        /// </summary>
        public const int IDS_PROTOCOL_HIGHER = 6230;
        public const int IDS_CONNECTION_LOST = 6231;
        public const int IDS_TRANSFER_CANCELLED = 6232;
        public const int IDS_CATCH_SERVICE_FAIL = 6233;
        public const int IDS_FILESYSTEM_ERROR = 6234;
        public const int IDS_FILES_ARE_CORRUPTED = 6235;
        public const int IDS_NO_FREESPACE_ON_DESTINATION = 6236;
        public const int IDS_AUTHENTICATION_REJECTED = 6237;
        public const int IDS_FILELIST_PREPARATION = 6238;
        public const int IDS_TRANSFERRING_3DOT = 6239;
        public const int IDS_FILE_IS_RECEIVED = 6240;
        public const int IDS_FILE_IS_SENT = 6241;
        public const int IDS_DO_YOU_ALLOW_THROW_FILES = 6242;
        /// <summary>
        /// The permission choices ALLOW 6243, ALLOW_ONCE 6244 and BLOCK_ONCE 6245 are consecutive;
        /// IDS_ALLOW_ALWAYS is apart at 6307.
        /// </summary>
        public const int IDS_ALLOW = 6243;
        public const int IDS_ALLOW_ONCE = 6244;
        public const int IDS_BLOCK_ONCE = 6245;
        public const int IDS_RECEPIENTS_PC_IS_OFF = 6246;
        public const int IDS_DISABLE_FILE_SHARING_MESSAGE = 6247;
        public const int IDS_SHOW_IN_FOLDER = 6248;
        public const int IDS_BLOCK_THIS_DEVICE = 6249;
        public const int IDS_LAN_DEVICE_NO_CATCH_TOOLTIP = 6250;
        public const int IDS_PROTOCOL_LOWER = 6251;
        /// <summary>
        /// IDS_BLOCKED 6252 and IDS_TRUSTED 6253 are consecutive.
        /// </summary>
        public const int IDS_BLOCKED = 6252;
        public const int IDS_TRUSTED = 6253;
        public const int IDS_NETWORK_DEVICES = 6254;
        public const int IDS_THROW_FILE = 6255;
        public const int IDS_THROW_FOLDER = 6256;
        public const int IDS_FOLDER_IS_EMPTY_NOTHING_TO_SEND = 6258;
        /// <summary>
        /// IDS_SHELLEXTIMAGE_MENU_SHARE at 6259 is another shell menu constant outside the 509 to
        /// 514 layout.
        /// </summary>
        public const int IDS_SHELLEXTIMAGE_MENU_SHARE = 6259;
        public const int IDS_FIRST_RUN_CATCH_DESCRIPTION = 6260;
        public const int IDS_FIRST_RUN_MEET_CATCH = 6261;
        public const int IDS_NO_ACCESS_TO_RECEIVING_FOLDER = 6262;
        public const int IDS_MOUNT_AS_CRYPTED = 6263;
        public const int IDS_ACCESS_TO_DATA_DENIED = 6264;
        public const int IDS_DATA_RECEIVED_SUCCESSFULLY = 6265;
        public const int IDS_SHARING_VIA_LOCAL_NETWORK = 6266;
        public const int IDS_CATCH_CANT_SET_ROOT = 6267;
        public const int IDS_CATCH_CANT_SET_SYSTEM = 6268;
        public const int IDS_TRANSPARENCY_EFFECTS = 6269;
        /// <summary>
        /// These warnings come as TITLE then BODY one above: BACKUP_WARNING_ON_SHUTDOWN at 6272 and
        /// 6273, NO_ACCESS_TO_DEST at 6274 and 6275.
        /// </summary>
        public const int STR_SEVERAL_TASKS_SIMULTANEOUS_RUN = 6270;
        public const int STR_SIMULT_TASKS_NOT_RECOMMENDED = 6271;
        public const int STR_BACKUP_WARNING_ON_SHUTDOWN_TITLE = 6272;
        public const int STR_BACKUP_WARNING_ON_SHUTDOWN_BODY = 6273;
        public const int STR_NO_ACCESS_TO_DEST_TITLE = 6274;
        public const int STR_NO_ACCESS_TO_DEST_BODY = 6275;
        public const int STR_MOUNT_ASSOCIATED = 6276;
        public const int STR_MOUNT_NON_ASSOCIATED = 6277;
        public const int STR_SHELL_EDIT_BURN = 6278;
        public const int STR_SHELL_DEVICES = 6279;
        public const int STR_CANT_ADD_THIS_ITEM = 6280;
        public const int STRING_RASPBERRY_BOOTABLE = 6281;
        public const int STR_USB_TYPE = 6282;
        /// <summary>
        /// The USB type label STR_USB_TYPE is 6282, followed by INSTALLATION 6283 and WIN_TO_GO
        /// 6284.
        /// </summary>
        public const int STR_USB_TYPE_INSTALLATION = 6283;
        public const int STR_USB_TYPE_WIN_TO_GO = 6284;
        public const int STR_GRAB_FORMAT_USB = 6285;
        public const int STR_GRAB_IMAGE = 6286;
        public const int STR_FORMAT_STORAGE_DEV = 6287;
        /// <summary>
        /// Grab USB and format USB each have a SUCCESS, FAILED, CANCELLED triple followed by the
        /// operation name, at 6288 to 6291 and 6292 to 6295, so in each block of four the name is
        /// the SUCCESS value plus 3.
        /// </summary>
        public const int IDS_GRAB_USB_SUCCESS = 6288;
        public const int IDS_GRAB_USB_FAILED = 6289;
        public const int IDS_GRAB_USB_CANCELLED = 6290;
        public const int IDS_GRAB_USB = 6291;
        public const int IDS_FORMAT_USB_SUCCESS = 6292;
        public const int IDS_FORMAT_USB_FAILED = 6293;
        public const int IDS_FORMAT_USB_CANCELLED = 6294;
        public const int IDS_FORMAT_USB = 6295;
        public const int IDS_EXCLUSIVE_MODE_FAILED = 6296;
        public const int IDS_WIN_TO_GO_32_GB_WARNING = 6297;
        public const int IDS_UNLOCK_SD_CARD = 6298;
        public const int STR_INVALID_FORMAT = 6299;
        /// <summary>
        /// The ULTRA 6300 and LITE 6301 integration prompts are consecutive.
        /// </summary>
        public const int STR_INTEGRATE_ULTRA_WITH_EXPLORER = 6300;
        public const int STR_INTEGRATE_LITE_WITH_EXPLORER = 6301;
        public const int STR_GRAB_FORMAT_USB_DESC = 6302;
        public const int STR_GRAB_FORMAT_USB_WIZARD_DESC = 6303;
        public const int STR_GRAB_FORMAT_USB_LOCK_WIZARD_DESC = 6304;
        public const int STR_FS_LARGE_FILES_NOT_SUPPORTED = 6305;
        public const int STR_CATCH_FOLDER_ACCESS_ERROR = 6306;
        public const int IDS_ALLOW_ALWAYS = 6307;
        public const int STRING_UEFI_NOT_SUPPORTED_IMAGE = 6308;
        public const int IDS_ADD_TO_FAVORITES = 6309;
        public const int IDS_REMOVE_FROM_FAVORITES = 6310;
        public const int STR_CAUGHT = 6311;
        public const int STR_CATCH_ANNOUNCE_TITLE = 6312;
        public const int STR_INSTALL_CATCH = 6313;
        public const int STR_COMING_SOON = 6314;
        public const int STR_AUTHORIZATION = 6315;
        public const int STR_ABSOLUTE_PATH_TOO_LONG = 6316;
        public const int STR_FILENAME_SHORTENED = 6317;
        public const int STR_DRIVES = 6318;
        public const int STR_PATH_CHANGED = 6319;
        /// <summary>
        /// The _CATALOG_DESCR texts at 6320 to 6327 are consecutive (IMAGES, DRIVES, SETTINGS,
        /// LICENSE, IMAGE_EDITOR, BURN, VHD, USB); the two edit-wizard catalog descriptions come
        /// later at 6349 and 6350.
        /// </summary>
        public const int STR_IMAGES_CATALOG_DESCR = 6320;
        public const int STR_DRIVES_CATALOG_DESCR = 6321;
        public const int STR_SETTINGS_CATALOG_DESCR = 6322;
        public const int STR_LICENSE_CATALOG_DESCR = 6323;
        public const int STR_IMAGE_EDITOR_CATALOG_DESCR = 6324;
        public const int STR_BURN_CATALOG_DESCR = 6325;
        public const int STR_VHD_CATALOG_DESCR = 6326;
        public const int STR_USB_CATALOG_DESCR = 6327;
        /// <summary>
        /// The preferences sections GENERAL to CONNECTION take 6328 to 6333;
        /// STR_PREF_CATALOG_CATCH_NOTE is 6344 and STR_PREF_CATALOG_MAIL 6545, outside that block.
        /// </summary>
        public const int STR_PREF_CATALOG_GENERAL = 6328;
        public const int STR_PREF_CATALOG_CONFIRMATION = 6329;
        public const int STR_PREF_CATALOG_INTEGRATION = 6330;
        public const int STR_PREF_CATALOG_CUSTOM_FOLDERS = 6331;
        public const int STR_PREF_CATALOG_CATCH = 6332;
        public const int STR_PREF_CATALOG_CONNECTION = 6333;
        public const int STR_NOT_WINDOWS_IMAGE = 6334;
        public const int STR_AUTH_WIN_GUI_IS_OFF = 6335;
        public const int STR_AUTH_MAC_GUI_IS_OFF = 6336;
        public const int STR_SHOW_CATCH_SHORTCUT = 6337;
        public const int STR_DEV_CANT_RENAMED_IN_TRANSFER = 6338;
        public const int STR_DEV_WASNT_RENAMED = 6339;
        public const int STR_EXIT_PRODUCT = 6340;
        public const int STR_EXIT_TRAY_AGENT = 6341;
        public const int STR_NOTIFY_ABOUT_OFFERS = 6342;
        public const int STR_SAVE_CHANGES = 6343;
        public const int STR_PREF_CATALOG_CATCH_NOTE = 6344;
        /// <summary>
        /// The advanced mount names VHD 6345 and IMAGE 6346 are followed by their descriptions at
        /// 6347 and 6348 in the same order, so each description is its name plus 2.
        /// </summary>
        public const int STR_ADVANCED_VHD_MOUNT = 6345;
        public const int STR_ADVANCED_IMAGE_MOUNT = 6346;
        public const int STR_ADV_VHD_MOUNT_DESCR = 6347;
        public const int STR_ADV_IMAGE_MOUNT_DESCR = 6348;
        public const int STR_EDIT_DATA_WIZ_CATALOG_DESCR = 6349;
        public const int STR_EDIT_AUDIO_WIZ_CATALOG_DESCR = 6350;
        public const int STR_WARNING_CATCH_DISABLED = 6351;
        public const int STR_NO_ACCESS_CATCH_FOLDER = 6352;
        /// <summary>
        /// 6353 is skipped before STR_OPEN_STORAGE_FOLDER 6354; from there the values run without a
        /// gap to 6443.
        /// </summary>
        public const int STR_OPEN_STORAGE_FOLDER = 6354;
        public const int STR_CONFIGURE_SETUP = 6355;
        public const int STR_INSTALLER_SUBHEADER = 6356;
        public const int STR_INSTALLER_FINISH_TEXT = 6357;
        public const int STR_INSTALLER_FINISH_REBOOT_TEXT = 6358;
        public const int STR_AGREE_AND_CONTINUE = 6359;
        public const int STR_INSTALLER_LICENSE_DESCRIPTION = 6360;
        public const int STR_INSTALLER_AND = 6361;
        public const int STR_INSTALL = 6362;
        public const int STR_INSTALL_PATH = 6363;
        public const int STR_COMPONENTS = 6364;
        public const int STR_LITE_CORE_FILES = 6365;
        public const int STR_FILE_FORMATS = 6366;
        public const int STR_IMAGE_FILE_FORMATS = 6367;
        public const int STR_ARCHIVES_FILE_FORMATS = 6368;
        public const int STR_HDD_FILE_FORMATS = 6369;
        /// <summary>
        /// STR_SER_PAGE_OFF1 to OFF3 are 6370 to 6372, so the digit n at the end maps to 6369 + n.
        /// </summary>
        public const int STR_SER_PAGE_OFF1 = 6370;
        public const int STR_SER_PAGE_OFF2 = 6371;
        public const int STR_SER_PAGE_OFF3 = 6372;
        public const int STR_DO_NOT_SHOW_MSG_AGAIN = 6373;
        public const int STR_INSTALLING = 6374;
        public const int STR_INSTALLER_FINISH_REBOOT_BIG_TEXT = 6375;
        /// <summary>
        /// STR_ACTIVATE_WITH_DTCC 6376 and STR_ACTIVATE_WITH_DTNET 6377 sit beside
        /// STR_CHOOSE_DTNET_COMP 6378; STRING_ACTIVATE_WITH_WEB_SERVER 6013 and
        /// STRING_ACTIVATE_WITH_LSERVER 6014 are separate constants.
        /// </summary>
        public const int STR_ACTIVATE_WITH_DTCC = 6376;
        public const int STR_ACTIVATE_WITH_DTNET = 6377;
        public const int STR_CHOOSE_DTNET_COMP = 6378;
        public const int STR_DO_YOU_WANNA_UNMOUNT = 6379;
        public const int STR_AGREE_AND_INSTALL = 6380;
        /// <summary>
        /// The uninstall texts run 6381 to 6385: welcome text, its description, progress, finish
        /// text and finish with reboot.
        /// </summary>
        public const int STR_UNINST_WELCOME_TEXT = 6381;
        public const int STR_UNINST_WELCOME_DESCRIPTION = 6382;
        public const int STR_UNINSTALLING = 6383;
        public const int STR_UNINST_FINISH_TEXT = 6384;
        public const int STR_UNINST_FINISH_REBOOT = 6385;
        /// <summary>
        /// These three repeat the STR_ file-format names at 6367 to 6369 in the same order, so each
        /// STRING_ form is its STR_ counterpart plus 19: 6367 + 19 = 6386.
        /// </summary>
        public const int STRING_IMAGES_FILE_FORMATS = 6386;
        public const int STRING_ARCHIVES_FILE_FORMATS = 6387;
        public const int STRING_HDD_FILE_FORMATS = 6388;
        /// <summary>
        /// Guide page 1 has TEXT 6389 and DESCRIPTION 6390, and pages 2 to 5 follow at 6391 to
        /// 6394, so page n from 2 to 5 is 6389 + n.
        /// </summary>
        public const int STRING_GUIDE_PAGE1_TEXT = 6389;
        public const int STRING_GUIDE_PAGE1_DESCRIPTION = 6390;
        public const int STRING_GUIDE_PAGE2 = 6391;
        public const int STRING_GUIDE_PAGE3 = 6392;
        public const int STRING_GUIDE_PAGE4 = 6393;
        public const int STRING_GUIDE_PAGE5 = 6394;
        /// <summary>
        /// INCORRECT_IMAGE TEXT and DESCRIPTION are 6395 and 6396; STRING_INCORRECT_IMAGE_FILE at
        /// 9235 is a different constant.
        /// </summary>
        public const int STRING_INCORRECT_IMAGE_TEXT = 6395;
        public const int STRING_INCORRECT_IMAGE_DESCRIPTION = 6396;
        public const int STR_ADV_MOUNT_ARCHIVES_FROM_WIN_10 = 6397;
        public const int STRING_INSTALLER_ADD_DRIVE = 6398;
        public const int STRING_INSTALLER_MOUNT_IMAGE = 6399;
        public const int STRING_INSTALLER_OPEN_IT = 6400;
        public const int STRING_NOT_ENOUGH_SPACE = 6401;
        public const int STR_INSTALLER_LICENSE = 6402;
        public const int STRING_END_USER_AGREEMENT_INSTALL = 6403;
        public const int IDS_PRIVACY_POLICY_INSTALL = 6404;
        public const int STRING_RUN = 6405;
        public const int MANAGER_MSG_DAA_IMAGES = 6406;
        public const int STRING_ACCESS_DEINED_FOLDER = 6407;
        public const int STR_QUIT_AGENT_MESSAGE = 6408;
        /// <summary>
        /// The HEADER names at 6409 to 6417 and the DESCR names at 6418 to 6426 cover the same nine
        /// sections in different orders: HEADER goes STORE, CREATE, ADJUST, MOUNT, GRAB, BURN,
        /// EDIT, PROTECT, CONNECT, while DESCR goes STORE, CREATE, BURN, GRAB, EDIT, MOUNT,
        /// PROTECT, CONNECT, ADJUST. HEADER + 9 gives the matching DESCR only for STORE and CREATE;
        /// for GRAB, 6413 + 9 = 6422 is STRING_EDIT_DESCR.
        /// </summary>
        public const int STRING_STORE_HEADER = 6409;
        public const int STRING_CREATE_HEADER = 6410;
        public const int STRING_ADJUST_HEADER = 6411;
        public const int STRING_MOUNT_HEADER = 6412;
        public const int STRING_GRAB_HEADER = 6413;
        public const int STRING_BURN_HEADER = 6414;
        public const int STRING_EDIT_HEADER = 6415;
        public const int STRING_PROTECT_HEADER = 6416;
        public const int STRING_CONNECT_HEADER = 6417;
        public const int STRING_STORE_DESCR = 6418;
        public const int STRING_CREATE_DESCR = 6419;
        public const int STRING_BURN_DESCR = 6420;
        public const int STRING_GRAB_DESCR = 6421;
        public const int STRING_EDIT_DESCR = 6422;
        public const int STRING_MOUNT_DESCR = 6423;
        public const int STRING_PROTECT_DESCR = 6424;
        public const int STRING_CONNECT_DESCR = 6425;
        public const int STRING_ADJUST_DESCR = 6426;
        /// <summary>
        /// The WIZRD_SMALL_NAME_ entries run 6427 to 6448 with 6444 skipped, in an order different
        /// from the IDS_WIZRD_DESCR_ run at 8911 to 8924.
        /// </summary>
        public const int IDS_WIZRD_SMALL_NAME_BURN_IMAGE = 6427;
        public const int IDS_WIZRD_SMALL_NAME_GRAB_DISC = 6428;
        public const int IDS_WIZRD_SMALL_NAME_COPY_DISC = 6429;
        public const int IDS_WIZRD_SMALL_NAME_ADD_VHD = 6430;
        public const int IDS_WIZRD_SMALL_NAME_BURN_DATA = 6431;
        public const int IDS_WIZRD_SMALL_NAME_PROTECTED_USB = 6432;
        public const int IDS_WIZRD_SMALL_NAME_BURN_AUDIO = 6433;
        public const int IDS_WIZRD_SMALL_NAME_ADV_VHD_MOUNT_DESCR = 6434;
        public const int IDS_WIZRD_SMALL_NAME_ADV_IMAGE_MOUNT_DESCR = 6435;
        public const int IDS_WIZRD_SMALL_NAME_ADD_RAM = 6436;
        public const int IDS_WIZRD_SMALL_NAME_ADD_TC = 6437;
        public const int IDS_WIZRD_SMALL_NAME_CREATE_DATA_IMAGE = 6438;
        public const int IDS_WIZRD_SMALL_NAME_CREATE_AUDIO_IMAGE = 6439;
        public const int IDS_WIZRD_SMALL_NAME_EDIT_DATA = 6440;
        public const int IDS_WIZRD_SMALL_NAME_EDIT_AUDIO = 6441;
        public const int IDS_WIZRD_SMALL_NAME_CREATE_A_BACKUP_TASK = 6442;
        public const int IDS_WIZRD_SMALL_NAME_GRAB_FORMAT_USB_DESC = 6443;
        public const int IDS_WIZRD_SMALL_NAME_ERASE_DISC = 6445;
        public const int IDS_WIZRD_SMALL_NAME_CONVERT_IMAGE = 6446;
        public const int IDS_WIZRD_SMALL_NAME_BOOTABLE_USB = 6447;
        public const int IDS_WIZRD_SMALL_NAME_ADD_WRITABLE_VIRTUAL_DEVICE = 6448;
        public const int STR_CATCH_SHARE_FROM_EXPLORER = 6449;
        public const int STR_MAIN_SEARCH_TEXT = 6450;
        public const int STR_NO_RESULTS = 6451;
        public const int STR_REG_EMAIL_DESCR = 6452;
        public const int STR_ACTIVATE_SUBSCRIPTION = 6453;
        public const int STR_NEW_USER = 6454;
        public const int STR_HAVE_LICENSE = 6455;
        public const int STR_TRIAL_EXPIRED = 6456;
        public const int STR_TRIAL_EXPIRED_DESC1 = 6457;
        public const int STR_TRIAL_EXPIRED_DESC2 = 6458;
        public const int STR_PURCHASE_DESC1 = 6459;
        public const int STR_PURCHASE_DESC2 = 6460;
        /// <summary>
        /// STR_CONFIRM_EMAIL_DESC1 is 6465 while DESC2 and DESC3 are 6512 and 6513; 6461 to 6464
        /// and 6466 to 6469 are skipped around it.
        /// </summary>
        public const int STR_CONFIRM_EMAIL_DESC1 = 6465;
        public const int STR_USER_IS_NOT_EXIST_CONTACT_SUPPORT = 6470;
        public const int STR_ACTIVATION_CODE = 6471;
        public const int STR_VALIDATE_SUBSCRIPTION_ERROR = 6472;
        public const int STR_CHANGE_EMAIL = 6473;
        public const int STR_CATCH_ANNOUNCE_ULTRA_TITLE = 6474;
        public const int STR_CLOSE_CONNECTION = 6475;
        public const int STR_BACKUP_TASKS_DESCRIPTION = 6476;
        public const int STR_CREATE_BACKUP_TASK_DESCRIPTION = 6477;
        public const int STR_CATCH_TOOLTIP = 6478;
        /// <summary>
        /// 6480 is skipped between STR_THROW_FILES 6479 and STR_SELECTED_NUMBER 6481.
        /// </summary>
        public const int STR_THROW_FILES = 6479;
        public const int STR_SELECTED_NUMBER = 6481;
        public const int STR_SAVE_TO_CATCH = 6482;
        public const int STR_THROW_FILES_FROM_FOLDER = 6483;
        public const int STR_CREATE_A_FOLDER = 6484;
        public const int STR_OPEN_DEVICE_IN = 6485;
        public const int STR_ITS_BETTER_TO_TURN_AGENT_ON = 6486;
        public const int STR_SIZE_NUMBER = 6487;
        public const int STR_DO_YOU_ALLOW_BROWSE = 6488;
        public const int STR_ULTRA_CORE_FILES = 6489;
        public const int STR_IC_EMPTY = 6490;
        public const int STR_ISCSI_EMPTY = 6491;
        public const int STR_BACKUP_TASKS_EMPTY = 6492;
        public const int STR_ULTRA_SUBHEADER = 6493;
        public const int STR_ROOT_IS_OPENED = 6494;
        public const int STR_UP_TO_FOLDER = 6495;
        public const int STR_SOME_FILES_NOT_REMOVED = 6496;
        public const int STR_CANT_CREATE_FOLDER = 6497;
        public const int STR_NO_ACCESS_TO_FILE = 6498;
        public const int STR_CATCH_FILES_FROM_DEVICE = 6499;
        public const int STR_BROWSE_MY_SHARED_FOLDERS = 6500;
        public const int STR_MANAGE_PERMISSIONS = 6501;
        public const int STR_ALLOWED = 6502;
        public const int STR_CONFIRMATION_REQUIRED = 6503;
        public const int STR_BIG_DEVICE_IS_BROWSING_YOU = 6504;
        public const int STR_BLOCK = 6505;
        public const int STR_FEATURE_NOT_SUPPORTED = 6506;
        /// <summary>
        /// STR_PASSWORD_6_SYMBOLS and STR_ACTIVATION_CODE_6_SYMBOLS are 6507 and 6508; the 6 in
        /// their names plays no part in the values.
        /// </summary>
        public const int STR_PASSWORD_6_SYMBOLS = 6507;
        public const int STR_ACTIVATION_CODE_6_SYMBOLS = 6508;
        public const int STR_CODE_IS_NOT_VALID = 6509;
        public const int STR_YOU_LOSE_ALL_SETTINGS_FOR_DEVICE = 6510;
        public const int STR_AGREE_PRIVACY = 6511;
        public const int STR_CONFIRM_EMAIL_DESC2 = 6512;
        public const int STR_CONFIRM_EMAIL_DESC3 = 6513;
        public const int STR_RESET_PASSWORD = 6514;
        public const int STR_GO_TO_FAVORITES = 6515;
        public const int STR_FAVORITES_EMPTY = 6516;
        public const int STR_QUICK_ACCESS = 6517;
        public const int STR_PIN_TO_QUICK_ACCESS = 6518;
        public const int STR_UNPIN_TO_QUICK_ACCESS = 6519;
        public const int STR_AGREE_POLICY_HINT = 6520;
        public const int STR_CATCH = 6521;
        public const int STR_BROWSE = 6522;
        public const int STR_ALLOW_BROWSING_FROM = 6523;
        public const int STR_CHECKING_AUDIO_FILES = 6524;
        public const int STR_ENTER_VALID_VALUE = 6525;
        public const int STR_AUDIO_IMAGE_UNSUPPORTED_TYPE = 6526;
        public const int STRING_SERVICE_NOT_RUNNING_NEW = 6527;
        public const int STR_MY_PC = 6528;
        public const int STR_NO_DEVICES_DETECTED = 6529;
        public const int STR_LAUNCH_CATCH_APP_ON_THE_ONE = 6530;
        public const int STR_DO_NOT_RESEND_IF_REMOVED_FROM_DESTINATION = 6531;
        public const int STR_REMOVE_FROM_SOURCE_SFTER_SUCCESS_TRANSFER = 6532;
        public const int STR_WAITING_FOR_DEVICE_TO_CONFIRM_REQUEST = 6533;
        public const int STR_DO_NOT_SHOW_NOTIFICATIONS_ON_PC = 6534;
        /// <summary>
        /// These eight are listed between 6534 and 6544 but hold 3536 to 3543, the only values in
        /// the class between 1516 and 3999; the surrounding run resumes at 6544. A numeric range
        /// test over 6000 to 6999 would not include them.
        /// </summary>
        public const int STR_IN_ORDER_TO_EXECUTE_BACKUP_TASK_OPEN_GUI = 3536;
        public const int STR_BACKUP_PARAM = 3537;
        public const int STR_BACKUP_SELECTED = 3538;
        public const int STR_CREATE_MOBILE_BACKUP_TASK = 3539;
        public const int STR_EDIT_MOBILE_BACKUP_TASK = 3540;
        public const int STR_EACH = 3541;
        public const int STR_DAYS_OF_WEEK_SHORT = 3542;
        public const int STR_START_TASK_WHEN_DEVICE_CHARGING = 3543;
        public const int STR_IMAGE_CATALOG_DESCRIOPTION = 6544;
        public const int STR_PREF_CATALOG_MAIL = 6545;
        public const int STR_IMAGE_IN_USE_CHECK_REMOVE = 6546;
        public const int STR_TRY_AGAIN = 6547;
        public const int STR_GMAIL_POLICY_ISSUE = 6548;
        public const int STR_ALBUMS = 6549;
        public const int STR_GALLERY = 6550;
        public const int STR_BACKUP_TASKS_WILL_BE_SYNCED_SHORTLY = 6551;
        public const int STR_REMOTE_DEVICE = 6552;
        /// <summary>
        /// The scheduling choices STR_ASAP 6553, STR_AT_TIME 6554 and STR_DAILY_AT_PARAM 6555 are
        /// consecutive; STR_DAILY is separate at 6625 and IDS_DAILY_AT at 9342.
        /// </summary>
        public const int STR_ASAP = 6553;
        public const int STR_AT_TIME = 6554;
        public const int STR_DAILY_AT_PARAM = 6555;
        public const int STR_SPTD_IS_NOT_SUPPORTED = 6556;
        public const int STR_NEW_VIRTUAL_DRIVE = 6557;
        public const int STR_DESTINATION_PATH_TOO_LONG = 6558;
        public const int STR_TIME_INTERVAL_ERROR = 6559;
        public const int STR_NET_BACKUP_ITEM_HEADER = 6560;
        public const int STR_CLOSE_WITHOUT_SETTINGS = 6561;
        /// <summary>
        /// The backup progress and result texts run 6562 to 6571; STR_FAILED_DOT 6564 is separate
        /// from STR_FAILED 6137.
        /// </summary>
        public const int STR_GETTING_READY_FOR_BACKUP = 6562;
        public const int STR_STARTED = 6563;
        public const int STR_FAILED_DOT = 6564;
        public const int STR_FINISHED_WITH_WARNING = 6565;
        public const int STR_ALL_FILES_AND_FOLDERS = 6566;
        public const int STR_CHOOSE_FILES_AND_FOLDERS = 6567;
        public const int STR_SUCCESS_WITH_WARNINGS = 6568;
        public const int STR_COULDNT_BACKUP_SOME_FILES = 6569;
        public const int STR_NOT_FINISHED_STATUS = 6570;
        public const int STR_STATUS_AT_DATE = 6571;
        public const int STR_DEST_FOLDER_SHOULD_BE_EMPTY = 6572;
        public const int MANAGER_MSG_RAW_IMAGES = 6573;
        public const int STR_SIGN_CHECK_ERROR = 6574;
        public const int STR_LICENSE_CHECK_ERROR = 6575;
        public const int STR_CANCEL_CATCHING = 6576;
        public const int STR_UPDATE_NOW = 6577;
        public const int STR_NEW_VERSION_AVAILABLE = 6578;
        public const int STR_CLEAN_ALL_SETTINGS = 6579;
        public const int STR_CANCEL_BROWSING = 6580;
        public const int STR_WAITING_FOR_AUTHORIZATION = 6581;
        public const int STR_READ = 6582;
        public const int STR_MODIFY = 6583;
        public const int STR_MODIFY_MY_SHARED_FOLDERS = 6584;
        public const int STR_MODIFY_SHARED_FOLDER_DESCR = 6585;
        public const int STR_READ_MY_SHARED_FOLDERS = 6586;
        public const int STR_READ_SHARED_FOLDERS_DESCR = 6587;
        public const int STR_MY_SHARED_FOLDERS = 6588;
        public const int IDS_LICENSE_FEATURES_CATCH = 6589;
        public const int STR_NETWORK_INTERFACE = 6590;
        public const int STR_GET_COLOR_FROM_OS = 6591;
        public const int STR_DARK = 6592;
        public const int STR_LIGHT = 6593;
        public const int STR_ACCENT_COLOR = 6594;
        public const int STR_ORANGE = 6595;
        public const int STR_RED = 6596;
        public const int STR_GREEN = 6597;
        public const int STR_BLUE = 6598;
        public const int STR_FILE_INFO = 6599;
        public const int STR_DIMENSION = 6600;
        public const int STR_SOURCE = 6601;
        public const int STR_THEME = 6602;
        public const int STR_CANCEL_TRANSFERRING = 6603;
        public const int STR_CONFIRM_ON_REMOVE = 6604;
        public const int STR_SEARCH_RESULT_EMPTY = 6605;
        public const int STR_CLEAR_LOG = 6606;
        public const int STR_PASSWORD_CHANGED = 6607;
        public const int STR_FULL_SCREEN = 6608;
        public const int STR_EXIT_FULL_SCREEN = 6609;
        public const int STR_INFO = 6610;
        public const int STR_REINSTALL_MESSAGE = 6611;
        public const int STR_INITIALIZATION_ERROR = 6612;
        public const int STR_REINSTALL = 6613;
        public const int STR_MAX_TRACKS_COUNT = 6614;
        public const int STR_FAVORITE_DEVICE_NOT_FOUND = 6615;
        public const int STR_THIS_CATEGORY_IS_FOR_PHOTOS = 6616;
        public const int STR_REFRESHING = 6617;
        public const int STR_CLEAR_CACHE = 6618;
        public const int STR_CACHE_WILL_BE_ERASED_WARNING = 6619;
        public const int STR_REMEMBER_MY_CHOISE_DO_NOT_SHOW_MESSAGE_AGAIN = 6620;
        public const int STR_REINITIALIZATION = 6621;
        public const int STR_CHANGE_WIN_SETTINGS_FOR_SPTD = 6622;
        public const int STR_APPLY_AND_REBOOT = 6623;
        public const int STR_GO_AND_ACTIVATE_CATCH = 6624;
        public const int STR_DAILY = 6625;
        public const int STR_CATALOG = 6626;
        public const int STR_CATALOG_DESCR = 6627;
        public const int STR_EMPTY_BACKUP_TAB_DESCR = 6628;
        public const int STR_BACKUP_WIZARD_DESCR = 6629;
        public const int STR_CATCH_DISABLED_NOTE = 6630;
        public const int STR_CANT_REMOVE_CONFIRMATION_NEEDED = 6631;
        public const int STR_PATHS = 6632;
        public const int STR_NO_PERMISSIONS_USE_CATCH_INSTEAD = 6633;
        public const int STR_DEVICE_IS_WAITING_FOR_AUTH = 6634;
        public const int STR_ERROR_NO_EMAIL = 6635;
        public const int STR_WHATS_NEW = 6636;
        public const int STR_FIXED = 6637;
        public const int STR_ROTATE = 6638;
        public const int STR_START_LOG = 6639;
        public const int STR_STOP_LOG = 6640;
        public const int STR_UNVERIFIED_LICENSE = 6641;
        public const int STR_TRIAL_HAS_EXPIRED = 6642;
        public const int STR_TRIAL_LICENSE_DAYS = 6643;
        public const int STR_SEND_LOG_FILE = 6644;
        public const int STR_SEND_LOG_TITLE = 6645;
        public const int STR_OPEN_FILE_LOCATION = 6646;
        public const int STR_SYSTEM_CHANGES_REQUIRED = 6647;
        public const int STR_SOME_FILES_DO_NOT_MATCH_CATEGORY = 6648;
        public const int IDS_MAXIMIZE = 6649;
        public const int STR_ACTIVATE_INTEGRAION_FEATURE_TIP = 6650;
        public const int STR_LIVE_USB = 6651;
        public const int STR_FILE_RENAME_FAILED = 6652;
        public const int STR_USE_FREE_VERSION = 6653;
        public const int STR_NO_ACCESS_DUE_TO_DEFENDER = 6654;
        public const int STR_GRAB_MULTISESSION_BD_DISC = 6655;
        public const int STR_NO_SHARED_FOLDERS = 6656;
        public const int STR_WRITABLE_DESCR = 6657;
        public const int STR_ITS_BETTER_TO_RESTART = 6658;
        public const int STR_CATCH_ANNOUNCEMENT = 6659;
        public const int STR_CATCH_IS_OFF = 6660;
        public const int STR_CATCH_ENABLE_CATCH = 6661;
        public const int STR_DO_NOT_SHOW_AGAINT_CATCH = 6662;
        public const int MANAGER_MSG_UIF_IMAGES = 6663;
        public const int STR_PROJECT_NAME = 6664;
        public const int STR_PROFILE_WINDOW_TITLE = 6665;
        public const int STR_PROFILE_FILTER = 6666;
        public const int STR_USE_CUSTOM_PROFILE = 6667;
        public const int STR_PROFILE_IS_NOT_LOADED = 6668;
        public const int STR_PROFILE_IS_NOT_SELECTED = 6669;
        public const int STR_PROFILE_SETTINGS_ARE_DEFAULT = 6670;
        public const int STR_PROFILE_SELECT_CORRECT_PROFILE = 6671;
        public const int STR_SHOW_PASSWORD = 6672;
        public const int STR_HIDE_PASSWORD = 6673;
        public const int STRING_WRITE_IN_DD_MODE = 6674;
        public const int STR_ENABLE_SHARING_IN_CATCH = 6675;
        public const int STR_NEW_DRIVE = 6676;
        public const int STR_UNMOUNT_IMAGE_OIPTION = 6677;
        public const int STR_ADD_A_NEW_DRIVE = 6678;
        public const int STR_BUY_FEATURES_LICENSE_HINT = 6679;
        public const int STR_BOX_ARTS_VIEW = 6680;
        public const int IDS_ADD_A_VERACRYPT_FILE = 6681;
        public const int IDS_WIZRD_SMALL_NAME_ADD_VC = 6682;
        public const int IDS_WIZRD_DESCR_ADD_VC = 6683;
        public const int IDS_VERACRYPT = 6684;
        public const int IDS_WIZARD_CREATE_VERACRYPT_SUCCESS = 6685;
        public const int IDS_WIZARD_CREATE_VERACRYPT_FAILED = 6686;
        public const int IDS_WIZARD_CREATE_VERACRYPT_CANCELLED = 6687;
        public const int IDS_VC_IMAGE_CREATE = 6688;
        public const int IDS_VC_IMAGE_CREATE_3DOTS = 6689;
        public const int IDS_VC_IMAGE_CREATE_UPPER = 6690;
        public const int IDS_VC_WIZARD_DESCRIPTION = 6691;
        public const int IDS_VC_WIZARD_PAID_RESTRICTION = 6692;
        public const int STR_MENU_SIZE = 6693;
        public const int STR_MENU_SIZE_SMALL = 6694;
        public const int STR_MENU_SIZE_MEDIUM = 6695;
        public const int STR_MENU_SIZE_LARGE = 6696;
        public const int STR_MENU_SIZE_ADAPTIVE = 6697;
        public const int STR_TURN_OFF_APP = 6698;
        public const int STR_TURN_OFF_APP_MESSAGE = 6699;

        #endregion
    }
}
