/*
 * Holds the application-wide localization provider and the LanguageChanged event, and translates
 * numeric keys through that provider. InitLocalization must run before any Translate call for keys
 * other than the built-in dialog words; otherwise Translate throws.
 */
using System;
using JalraLia.NET.Common.Interfaces;

namespace JalraLia.NET.Common.Localization
{
    public class TranslationManager
    {
        private static TranslationManager _translationManager;
        private bool _isInitialized = false;

        public event EventHandler LanguageChanged;

        public static TranslationManager Instance
        {
            get { return _translationManager ?? (_translationManager = new TranslationManager()); }
        }

        private ILocalizationProvider LocalizationProvider { get; set; }

        public bool IsFullyInitialized
        {
            // True only after InitLocalization has run and the provider itself reports a
            // successful load.
            get => _isInitialized ? LocalizationProvider?.IsInitialized ?? false : false;
        }


        public static void InitLocalization(ILocalizationProvider localizationProvider)
        {
            Instance.LocalizationProvider = localizationProvider;
            // The same provider is also handed to DTLocalization, which Localizable reads its text
            // from.
            DTLocalization.InitLocalization(localizationProvider);
            Instance._isInitialized = true;
        }

        public void OnLanguageChanged()
        {
            // Only raises the event; switching the provider's language is done separately, for
            // example through LocalizationManager.SetActiveLanguage.
            LanguageChanged?.Invoke(this, EventArgs.Empty);
        }

        public object Translate(int key, string stringFormatRule)
        {
            // Without a provider, keys 5000, 5001 and 5003 to 5005 still resolve to fixed English
            // words, so simple dialogs work before initialization. Any other key throws in the
            // check below.
            var translation = ResolveSimpleDialogTranslations(key);
            if (translation != null)
                return translation;

            CheckLanguageProviderInited();

            string res = "";

            if (LocalizationProvider != null)
            {
                var localizationString = LocalizationProvider.GetString(key);
                // A null from the provider leaves the empty string.
                if (localizationString != null)
                    res = localizationString;
            }
            else
            {
                res = $"!{key}!";
            }

            // Only the exact lowercase rules "caps" and "toupper" change the text; any other rule,
            // including null, is ignored.
            if (stringFormatRule == "caps" || stringFormatRule == "toupper")
                res = res.ToUpper();

            return res;
        }

        private string ResolveSimpleDialogTranslations(int key)
        {
            if (Instance.LocalizationProvider != null)
                return null;

            switch (key)
            {
                case 5000:
                    return "Yes";
                case 5001:
                    return "No";
                case 5003:
                    return "Close";
                case 5004:
                    return "OK";
                case 5005:
                    return "Cancel";
                default:
                    return null;
            }
        }

        private static void CheckLanguageProviderInited()
        {
            if (Instance.LocalizationProvider == null)
                throw new Exception(
                    "Please contact software developers. LocalizationProvider is not set. Use InitLocalization in TranslationManager");
        }
    }
}
