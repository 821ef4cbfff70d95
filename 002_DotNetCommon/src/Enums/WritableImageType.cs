namespace DotNetCommon.Enums
{
	/// <summary>
	/// Enumeration of WritableImageType.
	/// </summary>
	public enum WritableImageType
	{
		/// <summary>
		/// Zero is MDX, so a default-initialized field selects MDX.
		/// </summary>
		MDX = 0,
		MDS = 1
	}
}
