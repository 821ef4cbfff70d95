using System.Runtime.InteropServices;

namespace EngineLib
{
	/// <summary>
	/// Index of the record GetInstanceInfo returns.
	/// </summary>
	public enum TServiceInfoIndices
	{
		siDTLinkURLIndex
	}

	/// <summary>
	/// Outcome of a licence activation, registration or password change.
	/// </summary>
	public enum TLicenseCheckingResult
	{
		lcrSuccess,
		lcrInvalidLicense,
		lcrSubscriptionAuthError,
		lcrEmailNotConfirmed
	}

	/// <summary>
	/// Fixed UTF-16 buffers, as in TInstanceInfo; each array must hold exactly SizeConst elements
	/// when marshalled.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct THTMLOffer
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4096)]
		public ushort[] OfferText;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
		public ushort[] OfferButtonText;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
		public ushort[] OfferLink;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
		public ushort[] AdditionalURLText;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
		public ushort[] AdditionalURL;
	}

	/// <summary>
	/// Result of a licence call: the check outcome, the instance record after the call and the
	/// offer to show, if any.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct TCheckingResultInfo
	{
		public TLicenseCheckingResult CheckingResult;

		public int NewVersionAvailable;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
		public ushort[] Message;

		public TInstanceInfo InstanceInfo;

		public THTMLOffer Offer;
	}

	public enum DiskType
	{
		dtUNKNOWN,
		dtNO_MEDIA,
		dtCD_RW,
		dtDVD_RW,
		dtDVDpRW,
		dtDVD_RAM,
		dtBD_RE
	}

	/// <summary>
	/// Every value is named by the data-disc import, which throws on a value it does not list.
	/// </summary>
	public enum MediaType
	{
		dtMediaTypeUnknown,
		dtMediaTypeCDROM,
		dtMediaTypeCD_R,
		dtMediaTypeCD_RW,
		dtMediaTypeDVD_ROM,
		dtMediaTypeDVD_RAM,
		dtMediaTypeDVD_R,
		dtMediaTypeDVD_RW,
		dtMediaTypeDVDpR,
		dtMediaTypeDVDpRW,
		dtMediaTypeDDCD,
		dtMediaTypeDDCD_R,
		dtMediaTypeDDCD_RW,
		dtMediaTypeBDROM,
		dtMediaTypeBD_R,
		dtMediaTypeBD_RE,
		dtMediaTypeHD_DVD_ROM,
		dtMediaTypeHD_DVD_RAM,
		dtMediaTypeHD_DVD_R,
		dtMediaTypeHD_DVD_RW
	}

	public enum TypeDeviceState
	{
		vdsUnknown,
		vdsEjected,
		vdsMediaPresent
	}

	/// <summary>
	/// A drive of the computer, or a virtual drive of the engine (a writable one takes what is
	/// burnt to it into an image).
	/// </summary>
	public enum TDeviceTypes
	{
		dtPhysical,
		dtVirtual,
		dtVirtualWritable
	}

	public enum TMediaDiskStatus
	{
	}

	public enum BurnType
	{
		btTAO,
		btDAO
	}

	public enum EraseDiskType
	{
		edQuick,
		eqFull
	}

	public enum DiskFileSystemType
	{
		fsISO9660,
		fsUDF
	}

	/// <summary>
	/// El Torito boot emulation; the position of each member is its value.
	/// </summary>
	public enum TEmulationType
	{
		etNoEmulation,
		et120diskette,
		et144diskette,
		et288diskette,
		etHardDrive
	}

	/// <summary>
	/// Catalog field a tree search compares.
	/// </summary>
	public enum FieldType
	{
		ftFileName
	}

	public enum VEDiscTreeItemType
	{
		VE_DTITFolder,
		VE_DTITFile
	}

	public enum IMAGE_VALIDATION
	{
		ivNO
	}

	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct TSpeed
	{
	}

	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct TDiskFileSystem
	{
	}

	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct TTrackInfo
	{
	}
}
