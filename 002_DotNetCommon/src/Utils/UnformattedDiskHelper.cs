using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace DotNetCommon.Utils
{
    /// <summary>
    /// Sizes of a volume that has no file system yet, read from the device itself.
    /// </summary>
    public static class UnformattedDiskHelper
    {
        private const uint IOCTL_DISK_GET_LENGTH_INFO = 0x0007405C;
        private const uint FILE_SHARE_READ_WRITE = 3;
        private const uint OPEN_EXISTING = 3;

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern SafeFileHandle CreateFile(string lpFileName, uint dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes,
                                                        uint dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool DeviceIoControl(SafeFileHandle hDevice, uint dwIoControlCode, IntPtr lpInBuffer, uint nInBufferSize,
                                                   out long lpOutBuffer, uint nOutBufferSize, out uint lpBytesReturned, IntPtr lpOverlapped);

        /// <summary>
        /// The size in bytes of the volume of the drive letter; 0 when it cannot be read.
        /// </summary>
        public static long GetUnformattedDeviceTotalSize(char driveLetter)
        {
            using (var handle = CreateFile(@"\\.\" + driveLetter + ":", 0, FILE_SHARE_READ_WRITE, IntPtr.Zero, OPEN_EXISTING, 0, IntPtr.Zero))
            {
                if (handle.IsInvalid)
                    return 0;
                long length;
                uint bytesReturned;
                return DeviceIoControl(handle, IOCTL_DISK_GET_LENGTH_INFO, IntPtr.Zero, 0, out length, sizeof(long), out bytesReturned, IntPtr.Zero) ? length : 0;
            }
        }
    }
}
