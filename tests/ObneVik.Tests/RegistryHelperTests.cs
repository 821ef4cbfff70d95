/*
 * Writes user and global values through RegistryHelper and reads them back by namespace and name,
 * checking defaults, deletion, key creation and listing. Each test uses its own namespace.
 */
using JalraLia.NET.Common.Utils;
using Xunit;

// The tests share the localization provider and the registry, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObneVik.Tests
{
    public class RegistryHelperTests
    {
        [Fact]
        public void UserValuesRoundTripAndDelete()
        {
            RegistryHelper.SetString("TestNs", "Str", "abc");
            RegistryHelper.SetValue("TestNs", "Int", 42);
            // 5000000000 is above the int range (2147483647), so this checks that a long value is
            // stored and read back without being cut to 32 bits.
            RegistryHelper.SetValue("TestNs", "Long", 5000000000L);
            RegistryHelper.SetValue("TestNs", "Flag", true);

            Assert.Equal("abc", RegistryHelper.GetString("TestNs", "Str", "def"));
            Assert.Equal(42, RegistryHelper.GetValue("TestNs", "Int", 0));
            Assert.Equal(5000000000L, RegistryHelper.GetValue("TestNs", "Long", 0L));
            Assert.True(RegistryHelper.GetBool("TestNs", "Flag", false));
            // An absent name returns the supplied default instead of failing.
            Assert.Equal("def", RegistryHelper.GetString("TestNs", "Missing", "def"));

            RegistryHelper.DeleteValue("TestNs", "Str");
            // After DeleteValue the name is gone, not just emptied.
            Assert.False(RegistryHelper.ValueExists("TestNs", "Str"));
        }

        [Fact]
        public void KeysAreCreatedAndListed()
        {
            // The seed value is written first so that the parent namespace already exists when the
            // child key is created under it.
            RegistryHelper.SetValue("KeyNs", "Seed", 1);
            RegistryHelper.CreateKey("KeyNs", "Child");
            Assert.True(RegistryHelper.KeyExists("KeyNs", "Child"));
            Assert.Contains("Child", RegistryHelper.GetRegistrySubKeys("KeyNs"), System.StringComparer.OrdinalIgnoreCase);
        }

        [Fact]
        public void GlobalWriteCreatesTheMissingMachineKey()
        {
            // The trailing true targets the global store, and a fresh GUID ("N" gives 32 hex
            // digits with no hyphens) makes sure the key does not exist yet, so the write must
            // create it.
            RegistryHelper.SetString("GlobalNs" + System.Guid.NewGuid().ToString("N"), "G", "v", true);
            var ns = "GlobalNs2" + System.Guid.NewGuid().ToString("N");
            RegistryHelper.SetValue(ns, "Flag", 1, true);
            RegistryHelper.SetString(ns, "S", "saved", true);

            // Reads must pass true as well to look in the global store instead of the user one.
            Assert.True(RegistryHelper.GetBool(ns, "Flag", false, true));
            Assert.Equal("saved", RegistryHelper.GetString(ns, "S", null, true));
        }
    }
}
