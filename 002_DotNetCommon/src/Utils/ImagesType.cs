namespace DotNetCommon.Utils
{
	/// <summary>
	/// Enumeration of image file groups.
	/// </summary>
	public enum ImagesType
	{
		/// <summary>
		/// Selects the set of file extensions offered for each purpose. The values are explicit and
		/// must stay stable.
		/// </summary>
		AllDiscImages = 0,
		AllMountDiscImages = 1,
		AllDiscImagesExcludeAudio = 2,
		AudioOnly = 3,
		AllImagesAndVhd = 4,
		AllImagesAndVhdAndIscsi = 5,
		BurnEditAvailiableImages = 6,
		BootableImages = 7,
		DtImages = 8,
		VhdImages = 9
	}
}
