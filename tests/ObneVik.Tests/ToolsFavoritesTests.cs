/*
 * Adds and removes favorite tools and reloads them from the favorites file. After each change, the
 * number of favorites kept in the registry under Analytics/FavCount is checked.
 */
using System.IO;
using JalraLia.NET.Common.Utils;
using ObneVik.ViewModel;
using Xunit;

namespace ObneVik.Tests
{
    public class ToolsFavoritesTests
    {
        [Fact]
        public void AddAndDeleteAreKeptInTheFileAndCountedInTheRegistry()
        {
            var path = ToolsFavorites.GetFavoritesPath();
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The file is deleted first so the count starts from zero. The directory is created
            // beforehand so later writes can succeed.
            File.Delete(path);

            var favorites = new ToolsFavorites();
            Assert.True(favorites.Add(3));
            Assert.True(favorites.Add(7));
            // A new instance reads the file, which shows that Add has already saved the change.
            Assert.True(new ToolsFavorites().IsFavorite(7));
            Assert.Equal(2, RegistryHelper.GetValue("Analytics", "FavCount", 0));

            Assert.True(favorites.Delete(7));
            var reloaded = new ToolsFavorites();
            Assert.False(reloaded.IsFavorite(7));
            Assert.True(reloaded.IsFavorite(3));
            // After adding 3 and 7 and deleting 7, one favorite is left, and the stored count
            // follows it from 2 down to 1.
            Assert.Equal(1, RegistryHelper.GetValue("Analytics", "FavCount", 0));
        }
    }
}
