/*
 * Declares value types that carry device, category, folder-listing and transfer-progress data
 * across the COM interop boundary. Each uses sequential layout with 8-byte packing and marshals
 * its strings as BSTRs, so field order and field types must stay in step with the native side.
 */
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using System.Windows.Interop;

namespace ElriNex
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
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
		/// An int rather than a bool, so callers test it against zero.
		/// </summary>
		public int bIsFavorite;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct TFTCategoriesList
	{
		[MarshalAs(UnmanagedType.BStr)]
		public string bsCatList;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 8)]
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

	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct TTaskProgressInfo
	{
		/// <summary>
		/// Counts and sizes are 64-bit unsigned values, while percentage is a separate 32-bit int.
		/// </summary>
		public ulong filesNumb;
		public ulong taskSize;
		public ulong currentFileNumb;
		public ulong speedBytesSec;
		public int percentage;
		[MarshalAs(UnmanagedType.BStr)]
		public string bsCurrFilePath;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct TFSList
	{
		[MarshalAs(UnmanagedType.BStr)]
		public string bsParent;
		[MarshalAs(UnmanagedType.BStr)]
		public string bsStructure;
	}
}
