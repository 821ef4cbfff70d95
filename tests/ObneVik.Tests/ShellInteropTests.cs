/*
 * Checks the marshalled layout of SHFILEINFO. After the pointer-sized icon handle, the icon index
 * takes four bytes, so the next fields sit at IntPtr.Size + 4 and + 8, which is 12 and 16 in a
 * 64-bit process.
 */
using System;
using System.Runtime.InteropServices;
using DotNetCommon.ViewModel.FileSystem;
using Xunit;

namespace ObneVik.Tests
{
    public class ShellInteropTests
    {
        [Fact]
        public void FileInfoFieldsFollowTheFourByteIconIndex()
        {
            Assert.Equal(IntPtr.Size + 4, (int)Marshal.OffsetOf(typeof(SHFILEINFO), "dwAttributes"));
            Assert.Equal(IntPtr.Size + 8, (int)Marshal.OffsetOf(typeof(SHFILEINFO), "szDisplayName"));
        }
    }
}
