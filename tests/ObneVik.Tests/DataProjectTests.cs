/*
 * Checks that the first ready drive with used space reads as not blank (0) through UsbInfo's
 * device info at index 0.
 */
using System.IO;
using System.Linq;
using ObneVik.ViewModel.Wizards.Pages;
using Xunit;

namespace ObneVik.Tests
{
    public class DataProjectTests
    {
        [Fact]
        public void UsbDriveWithFilesIsNotBlank()
        {
            var drive = DriveInfo.GetDrives().First(d => d.IsReady && d.TotalSize > d.TotalFreeSpace);
            Assert.Equal(0, new UsbInfo(drive).GetDeviceInfo(0).GetDiskIsBlank());
        }
    }
}
