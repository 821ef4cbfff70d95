/*
 * Pairs quick and full erase toggles with the resulting EraseDiskType.
 */
using EngineLib;

namespace DotNetCommon.Interfaces
{
	internal interface IEraseMode
	{
		bool IsQuickErase { get; set; }
		bool IsFullErase { get; set; }		
		EraseDiskType CurrentEraseType { get; }
	}
}
