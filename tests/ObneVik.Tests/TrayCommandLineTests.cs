/*
 * Feeds argument arrays to CommandLine.Parse and checks which command comes back and which path is
 * given through the out parameter.
 */
using DTAgent.App;
using Xunit;

namespace ObneVik.Tests
{
    public class TrayCommandLineTests
    {
        [Theory]
        [InlineData("-shellmount", CommandLineParam.dcShellMount)]
        [InlineData("-shellmountcrypted", CommandLineParam.dcShellMountCrypted)]
        public void MountFormsTakeThePath(string flag, CommandLineParam expected)
        {
            string path;
            // A path that contains a space arrives as a single argument and must come back whole.
            Assert.Equal(expected, CommandLine.Parse(new[] { flag, @"C:\Images\a b.iso" }, out path));
            Assert.Equal(@"C:\Images\a b.iso", path);
        }

        [Fact]
        public void AutorunAloneAndUnknownOrIncompleteForms()
        {
            string path;
            // The upper-case flag is still recognized, and autorun needs no path after it.
            Assert.Equal(CommandLineParam.dcAutorun, CommandLine.Parse(new[] { "-AUTORUN" }, out path));
            // A mount flag with no path after it is treated as no command.
            Assert.Equal(CommandLineParam.dcNone, CommandLine.Parse(new[] { "-shellmount" }, out path));
            // An unrecognized flag gives dcNone even when a path follows it.
            Assert.Equal(CommandLineParam.dcNone, CommandLine.Parse(new[] { "-unmount", "x.iso" }, out path));
            // Only the last call's path is checked: an unrecognized command leaves it null.
            Assert.Null(path);
        }
    }
}
