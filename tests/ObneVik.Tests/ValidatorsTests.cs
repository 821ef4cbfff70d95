/*
 * Creates a temporary folder holding one .iso file and checks that ValidateExistingImagePath
 * searches that folder only when its last argument is true.
 */
using System.IO;
using DotNetCommon.Utils;
using Xunit;

namespace ObneVik.Tests
{
    public class ValidatorsTests
    {
        [Fact]
        public void ImageFolderIsScannedOnlyWhenAsked()
        {
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            var image = Path.Combine(folder, "disc.iso");
            File.WriteAllText(image, "x");

            var found = folder;
            // With false, a folder is not searched for images, so the result is ImageNotFound.
            Assert.Equal(Validators.ImageNotFound, Validators.ValidateExistingImagePath(folder, ref found, false));
            // With true, the folder is scanned, the call returns 0, and found is replaced by the
            // full path of the image inside it.
            Assert.Equal(0, Validators.ValidateExistingImagePath(folder, ref found, true));
            Assert.Equal(image, found);
            Directory.Delete(folder, true);
        }
    }
}
