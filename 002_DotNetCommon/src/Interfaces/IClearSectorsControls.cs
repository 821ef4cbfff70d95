/*
 * Binds an optional clear-sectors step to its start and end sectors.
 */
namespace DotNetCommon.Interfaces
{
	public interface IClearSectorsControls
	{
		bool IsClearSectorsChecked { get; set; }
		bool IsClearSectorsEnabled { get; }
		uint StartSector { get; set; }
		uint EndSector { get; set; }
	}
}
