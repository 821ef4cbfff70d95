namespace DotNetCommon.Enums
{
	/// <summary>
	/// Enumeration of partition schemes.
	/// </summary>
	public enum PartitionScheme
	{
		/// <summary>
		/// The values are distinct single bits, MBR 01 and GPT 10, so the two can be combined as
		/// flags.
		/// </summary>
		MBR = 1, // 01b
		GPT = 2  // 10b
	}
}
