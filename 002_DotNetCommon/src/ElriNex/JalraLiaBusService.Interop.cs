using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using System.Windows.Interop;

namespace ElriNex
{
	/// <summary>
	/// Field order, Pack = 8 and the BStr marshalling make up the layout the service expects, so
	/// fields must not be reordered, added or retyped on this side alone.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8), TypeIdentifier("6FE0FCBC-62C7-463B-9774-338B026FF43E", "ElriNex.TNetworkDevice")]
	public struct TNetworkDevice
	{
		[MarshalAs(UnmanagedType.BStr)]
		public string bsId;
		[MarshalAs(UnmanagedType.BStr)]
		public string bsName;
		[MarshalAs(UnmanagedType.BStr)]
		public string bsIp;
		public int port;
		public int type;
		/// <summary>
		/// An int used as a flag, not a bool, so that the field stays four bytes wide in the shared
		/// layout.
		/// </summary>
		public int bIsFavorite;
	}

	/// <summary>
	/// Wraps a single BSTR so the category list can be passed through the same struct-based
	/// interface as the other records.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8), TypeIdentifier("6FE0FCBC-62C7-463B-9774-338B026FF43E", "ElriNex.TFTCategoriesList")]
	public struct TFTCategoriesList
	{
		[MarshalAs(UnmanagedType.BStr)]
		public string bsCatList;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 8), TypeIdentifier("6FE0FCBC-62C7-463B-9774-338B026FF43E", "ElriNex.TFSCategory")]
	public struct TFSCategory
	{
		[MarshalAs(UnmanagedType.BStr)]
		public string bsPath;
		[MarshalAs(UnmanagedType.BStr)]
		public string bsName;
		public int type;
		[MarshalAs(UnmanagedType.BStr)]
		public string bsStructure;
	}

	/// <summary>
	/// The counters are 64-bit so that task sizes and file counts above 4 GB do not wrap around.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8), TypeIdentifier("6FE0FCBC-62C7-463B-9774-338B026FF43E", "ElriNex.TTaskProgressInfo")]
	public struct TTaskProgressInfo
	{
		public ulong filesNumb;
		public ulong taskSize;
		public ulong currentFileNumb;
		public ulong speedBytesSec;
		/// <summary>
		/// Progress travels as a plain int, kept separate from the 64-bit size counters.
		/// </summary>
		public int percentage;
		[MarshalAs(UnmanagedType.BStr)]
		public string bsCurrFilePath;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 8), TypeIdentifier("6FE0FCBC-62C7-463B-9774-338B026FF43E", "ElriNex.TFTParameters")]
	public struct TFTParameters
	{
		[MarshalAs(UnmanagedType.BStr)]
		public string bsDevName;
		[MarshalAs(UnmanagedType.BStr)]
		public string bsStorage;
		public int port;
		public int showNamespace;
		[MarshalAs(UnmanagedType.BStr)]
		public string bsDevicesAuth;
		[MarshalAs(UnmanagedType.BStr)]
		public string bsInterface;
		[MarshalAs(UnmanagedType.BStr)]
		public string bsSharedFolders;
	}

	/// <summary>
	/// Each bSet flag decides whether the value that follows it is applied, so a value is ignored
	/// unless its flag is nonzero.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8), TypeIdentifier("6FE0FCBC-62C7-463B-9774-338B026FF43E", "ElriNex.TDeviceParameters")]
	public struct TDeviceParameters
	{
		public int bSetDvdRegion;
		public int nDvdRegion;
		public int bSetLetter;
		/// <summary>
		/// A signed byte, so the drive letter arrives as one byte and not as a two-byte UTF-16
		/// char.
		/// </summary>
		public sbyte cLetter;
		public int bSetMountFolder;
		[MarshalAs(UnmanagedType.BStr)]
		public string bsMountFolder;
		public int bSetAttachment;
		[MarshalAs(UnmanagedType.BStr)]
		public string sAttchedDeviceId;
		public int bVirtualDevicePriority;
		public int bSetMVR;
		[MarshalAs(UnmanagedType.BStr)]
		public string bsVendor;
		[MarshalAs(UnmanagedType.BStr)]
		public string bsModel;
		[MarshalAs(UnmanagedType.BStr)]
		public string bsRevision;
		public int bSetAutoplay;
		public int bAutoplayNotification;
		public int bSetWorkAfterEject;
		public int bWorkAfterEject;
		public int bSetXML;
		[MarshalAs(UnmanagedType.BStr)]
		public string bsPathXML;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 8), TypeIdentifier("6FE0FCBC-62C7-463B-9774-338B026FF43E", "ElriNex.TFSList")]
	public struct TFSList
	{
		[MarshalAs(UnmanagedType.BStr)]
		public string bsParent;
		[MarshalAs(UnmanagedType.BStr)]
		public string bsStructure;
	}
}
