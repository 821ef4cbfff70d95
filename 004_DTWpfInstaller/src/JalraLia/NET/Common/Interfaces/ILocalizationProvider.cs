/*
 * Contract for fetching localized text by numeric id, with an initialization flag.
 */
namespace JalraLia.NET.Common.Interfaces
{
    public interface ILocalizationProvider
    {
        string GetString(int strId);
        bool IsInitialized { get; }
    }
}
