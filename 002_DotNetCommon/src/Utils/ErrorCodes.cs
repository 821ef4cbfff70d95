/*
 * Gives names to the integer status codes returned by the virtual devices engine, so callers
 * compare results against constants rather than bare numbers. Several of the smaller values match
 * Windows system error codes of the same meaning, for instance 5 for access denied and 87 for
 * invalid parameter. The block from 8194 upward holds engine-specific codes.
 */
namespace DotNetCommon.Utils
{
	/// <summary>
	/// Error codes returned by the virtual devices engine.
	/// </summary>
	public static class ErrorCodes
	{
		public const int VIRTUAL_SCSI_SUCCESS = 0;
		public const int VIRTUAL_SCSI_FILE_NOT_FOUND = 2;
		public const int VIRTUAL_SCSI_INVALID_BUS = 3;
		public const int VIRTUAL_SCSI_TOO_MANY_OPEN_FILES = 4;
		public const int VIRTUAL_SCSI_ACCESS_DENIED = 5;
		public const int VIRTUAL_SCSI_INSUFFICIENT_RESOURCES = 8;
		public const int VIRTUAL_SCSI_GEN_FAILURE = 31;
		public const int VIRTUAL_SCSI_SHARING_VIOLATION = 32;
		public const int VIRTUAL_SCSI_NOT_SUPPORTED = 50;
		public const int VIRTUAL_SCSI_NOT_EXIST = 55;
		public const int VIRTUAL_SCSI_INVALID_PARAMETER = 87;
		public const int VIRTUAL_SCSI_IO_TIMEOUT = 121;
		public const int VIRTUAL_SCSI_ALREADY_EXISTS = 183;
		public const int VIRTUAL_SCSI_OPERATION_ABORTED = 995;
		/// <summary>
		/// 997 names pending I/O, which is a state and not a final failure.
		/// </summary>
		public const int VIRTUAL_SCSI_IO_PENDING = 997;
		public const int VIRTUAL_SCSI_ERROR_BUS_RESET = 1111;
		public const int VIRTUAL_SCSI_ERROR_IO_DEVICE = 1117;
		public const int VIRTUAL_SCSI_ERROR_LOGON_FAILURE = 1326;
		public const int VIRTUAL_SCSI_ERROR_PASSWORD_REQUIRED = 1514;
		public const int VIRTUAL_SCSI_ERROR_INVALID_PASSWORD = 1515;
		public const int VIRTUAL_SCSI_ERROR_UNRECOGNIZED_MEDIA = 1785;
		public const int VIRTUAL_SCSI_ERROR_IN_USE = 2404;
		/// <summary>
		/// There are two reboot-required codes, 3010 here and 8196 below, so a check for a needed
		/// reboot has to compare against both.
		/// </summary>
		public const int VIRTUAL_SCSI_ERROR_REBOOT_REQUIRED = 3010;
		public const int VIRTUAL_SCSI_MEDIUM_NOT_ACCESSIBLE = 4323;
		/// <summary>
		/// The engine-specific block starts at 8194. Values 8207 to 8209 are not assigned here, so
		/// 8210 does not follow 8206 directly.
		/// </summary>
		public const int VIRTUAL_SCSI_UNABLE_TO_CREATEDEVICE = 8194;
		public const int VIRTUAL_SCSI_MAX_SCSI_DEVICE_ADDED = 8195;
		public const int VIRTUAL_SCSI_REBOOT_REQUIRED = 8196;
		public const int VIRTUAL_SCSI_PHYS_DEVICE_ALREADY_ATTACHED = 8197;
		public const int VIRTUAL_SCSI_MAX_IDE_DEVICE_ADDED = 8198;
		public const int VIRTUAL_SCSI_MAX_DT_DEVICE_ADDED = 8199;
		public const int VIRTUAL_SCSI_MAX_HDD_DEVICE_ADDED = 8200;
		public const int VIRTUAL_SCSI_MAX_VIRTUAL_DEVICE_ADDED = 8201;
		public const int VIRTUAL_ISCSI_TARGET_ALREADY_MOUNTED = 8202;
		public const int VIRTUAL_SCSI_EMPTY_IMAGE_FILE = 8203;
		public const int VIRTUAL_SCSI_CUE_NOT_EXIST = 8204;
		public const int VIRTUAL_SCSI_NO_ARCHIVE_VOLUMES = 8205;
		public const int VIRTUAL_SCSI_AUDIO_IMAGE_UNSUPPORTED_TYPE = 8206;
		public const int VIRTUAL_MACHINE_DISK_NOT_SUPPORTED = 8210;
		public const int VIRTUAL_MACHINE_DISK_SNAPSHOTS_NOT_SUPPORTED = 8211;
		public const int VIRTUAL_MACHINE_DISK_READONLY_NOT_SUPPORTED = 8212;
		public const int VIRTUAL_SERVICE_STOPPED = 8213;
	}
}
