using JalraLia.NET.Common.Interfaces;

namespace JalraLia.NET.Common.Localization
{
    /// <summary>
    /// Static entry for reading a string by id from the provider that
    /// TranslationManager.InitLocalization hands over.
    /// </summary>
    public static class DTLocalization
    {
        private static ILocalizationProvider _localizationProvider;

        public static void InitLocalization(ILocalizationProvider localizationProvider)
        {
            _localizationProvider = localizationProvider;
        }

        /// <summary>
        /// Goes through TranslationManager.Translate, so before a provider is set only the built-in
        /// dialog words resolve.
        /// </summary>
        public static string GetString(int strId)
        {
            if (_localizationProvider == null)
                return (string)TranslationManager.Instance.Translate(strId, null);

            return _localizationProvider.GetString(strId);
        }
    }
}
