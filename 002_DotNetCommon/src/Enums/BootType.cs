namespace DotNetCommon.Enums
{
	/// <summary>
	/// Enumeration of boot types.
	/// </summary>
	/// <remarks>
	/// Usage is obvious from names of values.
	/// </remarks>
	public enum BootType
	{
		/// <summary>
		/// The values start at 1, so a zero BootType holds no named scheme.
		/// </summary>
		MBRBIOS = 1,
		MBRUEFIBIOS = 2,
		MBRUEFI = 3,
		GPTUEFI = 4
	}
}
