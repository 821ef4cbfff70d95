using System.Runtime.InteropServices;

namespace EngineLib
{
	/// <summary>
	/// Values must match the COM engine's enum; renumbering breaks interop.
	/// </summary>
	[TypeIdentifier("36EDDFF6-EBFB-41CC-BD63-B84833AA20A1", "EngineLib.ImageType")]
	public enum ImageType
	{
		itFolder = 0,
		itImageFile = 1
	}
}
