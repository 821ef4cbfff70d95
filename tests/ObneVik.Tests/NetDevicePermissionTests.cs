/*
 * Checks that a device's transfer and browse access levels each map to their own status text id:
 * allowed, denied, and the level a newly created device starts with.
 */
using FileTransfer;
using ObneVik.Preferences.ViewModel;
using Xunit;

namespace ObneVik.Tests
{
    public class NetDevicePermissionTests
    {
        [Fact]
        public void AccessLevelsShowAllowedBlockedOrConfirmationTexts()
        {
            var device = new AuthDevice { TransferAccessLevel = eAccessLevel.eAccessAllowed, BrowseAccessLevel = eAccessLevel.eAccessDenied };

            Assert.Equal(6502, device.TransferLocalizableStatus.TranslationId);
            Assert.Equal(6252, device.BrowseLocalizableStatus.TranslationId);
            Assert.Equal(6503, new AuthDevice().TransferLocalizableStatus.TranslationId);
        }
    }
}
