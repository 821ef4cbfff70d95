/*
 * Names the fields that a list can be sorted by.
 */
namespace DotNetCommon.Enums
{
	public enum SortBy
	{
		Name, Size, nSize, Format, Path, ImagePath, State, LMT, Port, Status, Source, Destination, StartDateTime, Frequency
	}
}
