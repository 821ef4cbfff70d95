/*
 * Uses reflection to gather numeric string ids from enums and constant classes. It checks that the
 * wizard page check ids are unique and do not collide with other id tables, and that every named
 * tool has a description id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards.Base;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils;
using Xunit;

namespace ObneVik.Tests
{
    public class WizardHostTests
    {
        /// <summary>
        /// For an enum, this returns its values as ints. For any other type, it returns its public
        /// static int constants (IsLiteral is true only for const fields).
        /// </summary>
        private static IEnumerable<int> Ids(Type type)
        {
            return type.IsEnum
                ? Enum.GetValues(type).Cast<int>()
                : type.GetFields(BindingFlags.Public | BindingFlags.Static)
                    .Where(f => f.IsLiteral && f.FieldType == typeof(int)).Select(f => (int)f.GetRawConstantValue());
        }

        [Fact]
        public void PageCheckTextsHaveIdsOfTheirOwn()
        {
            var ids = Ids(typeof(WizardPageValidations)).Concat(Ids(typeof(Validators))).ToList();
            var others = new[]
            {
                typeof(TranslationContainer.DTTranslationString), typeof(LicResourceType), typeof(LocaleConsts),
                typeof(ELocalizableStrings), typeof(DTEngine.StringConsts)
            }.SelectMany(Ids);

            // A list with duplicates would have a smaller distinct count than its full count.
            Assert.Equal(ids.Count, ids.Distinct().Count());
            // Any id shared with another table would show up in the intersection and fail the
            // test.
            Assert.Empty(ids.Intersect(others));
        }

        [Fact]
        public void EveryToolWithANameHasADescription()
        {
            // Backup is left out, and a small-name id of 0 means the type has no name. Only the
            // remaining types must have a description id other than 0.
            var tools = Enum.GetValues(typeof(ProjectType)).Cast<ProjectType>()
                .Where(type => type != ProjectType.Backup && EngineHelper.GetWizardPageSmallNameStringConstByWizardType(type) != 0);

            Assert.All(tools, type => Assert.NotEqual(0, EngineHelper.GetWizardPageDescriptionStringConstByWizardType(type)));
        }
    }
}
