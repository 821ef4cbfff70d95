using System;
using System.Runtime.InteropServices;

namespace DotNetCommon.ViewModel.FileSystem
{
	/// <summary>
	/// Sequential layout with the platform's character set, so the matching native call must be
	/// declared with CharSet.Auto too. The 260 and 80 buffer sizes must match the native struct.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct SHFILEINFO
	{
		public IntPtr hIcon;
		public int iIcon;
		public uint dwAttributes;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string szDisplayName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string szTypeName;
	};
}
