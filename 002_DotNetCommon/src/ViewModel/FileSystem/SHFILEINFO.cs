using System;
using System.Runtime.InteropServices;

namespace DotNetCommon.ViewModel.FileSystem
{
	/// <summary>
	/// Default sequential layout with ANSI strings by default, so the matching native call must use
	/// the same character set. The 260 and 80 buffer sizes must match the native struct.
	/// </summary>
	public struct SHFILEINFO
	{
		public IntPtr hIcon;
		/// <summary>
		/// iIcon is declared as IntPtr here, which makes its width depend on the process bitness.
		/// </summary>
		public IntPtr iIcon;
		public uint dwAttributes;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string szDisplayName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string szTypeName;
	};
}
