/*
 * Enumerates two image source kinds, folder or image file, with fixed numeric values 0 and 1.
 */
using System.Runtime.InteropServices;

namespace EngineLib
{
	public enum ImageType
	{
		itFolder = 0,
		itImageFile = 1
	}
}
