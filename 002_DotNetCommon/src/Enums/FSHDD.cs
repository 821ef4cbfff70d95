namespace DotNetCommon.Enums
{
	/// <summary>
	/// Enumeration of HDDType.
	/// </summary>
	public enum HDDType
	{
		/// <summary>
		/// Values are explicit. HDDFS and HDDTD start at 1, so a zero value of those enums is not
		/// named.
		/// </summary>
		Fixed = 0,
		Removable = 1,
	}

	/// <summary>
	/// Enumeration of HDDFS.
	/// </summary>
	public enum HDDFS
	{
		NTFS = 1,
		exFAT = 2,
		FAT32 = 3
	}

	/// <summary>
	/// Enumeration of HDDTD.
	/// </summary>
	public enum HDDTD
	{
		MBR = 1,
		None = 2
	}
}
