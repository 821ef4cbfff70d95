namespace DotNetCommon.Enums
{
	/// <summary>
	/// Disc area state.
	/// </summary>
	/// <remarks>Used in bars controls.</remarks>
	public enum DiscInfoPanelStatus
	{
		/// <summary>
		/// No media or folder.
		/// </summary>
		NoDisc = 0,
		/// <summary>
		/// Inserted disc or ROM image file or folder.
		/// </summary>
		UsedSpaceShow = 1,
		/// <summary>
		/// Inserted empty disc with free space or empty ROM image file or empty folder.
		/// </summary>
		EmptyDiscShow = 2,
		/// <summary>
		/// Finalized disc or multisession disc set.
		/// </summary>
		FinalizedShow = 3,
		/// <summary>
		/// Project.
		/// </summary>
		PlannedShow = 4,
		/// <summary>
		/// Exceeded space in project.
		/// </summary>
		ExceededSpaceShow = 5,
		/// <summary>
		/// Something special.
		/// </summary>
		CustomShow = 6
	}
}
