/*
 * Checks text lookup through the provider passed to TranslationManager.InitLocalization, and the
 * change notice a Localizable raises when the language changes.
 */
using System.ComponentModel;
using JalraLia.NET.Common.Interfaces;
using JalraLia.NET.Common.Localization;
using Xunit;

namespace ObneVik.Tests
{
    public class LocalizationTests
    {
        private class Provider : ILocalizationProvider
        {
            public string GetString(int strId) => "text {0} " + strId;
            public bool IsInitialized => true;
        }

        [Fact]
        public void StringsComeFromTheProviderGivenToInitLocalization()
        {
            TranslationManager.InitLocalization(new Provider());

            Assert.True(TranslationManager.Instance.IsFullyInitialized);
            Assert.Equal("text {0} 42", DTLocalization.GetString(42));
            // FormatString fills {0} before upper-casing, giving TEXT A 42. TranslationData with
            // caps upper-cases without filling {0}.
            Assert.Equal("TEXT A 42", new Localizable(42) { FormatString = "a", IsUpperCase = true }.Value);
            Assert.Equal("TEXT {0} 7", new TranslationData(7, "caps").Value);
        }

        [Fact]
        public void LanguageChangeRaisesValueAgain()
        {
            TranslationManager.InitLocalization(new Provider());
            var loc = new Localizable(1);
            string changed = null;
            loc.PropertyChanged += (s, e) => changed = e.PropertyName;

            // Announcing a language change makes an existing Localizable raise PropertyChanged for
            // Value.
            TranslationManager.Instance.OnLanguageChanged();

            Assert.Equal("Value", changed);
        }
    }
}
