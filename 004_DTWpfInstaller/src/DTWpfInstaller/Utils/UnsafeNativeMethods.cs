/*
 * Declares kernel32 P/Invoke entry points for loading native libraries, resolving their exports
 * and moving files. SetLastError lets callers read Marshal.GetLastWin32Error after a failed call.
 */
using System;
using System.Runtime.InteropServices;

namespace DTWpfInstaller.Utils
{
    internal static class UnsafeNativeMethods
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern IntPtr LoadLibrary(string lpFileName);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// CharSet.Auto selects the wide SetDllDirectoryW on Unicode Windows.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern bool SetDllDirectory(string lpPathName);

        /// <summary>
        /// This overload looks up an export by its ordinal instead of by name.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern IntPtr GetProcAddress(IntPtr hModule, int procName);

        /// <summary>
        /// No CharSet is given, so the name is marshaled as ANSI, which is the only form
        /// GetProcAddress accepts.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern IntPtr GetProcAddress(IntPtr hModule, string procName);

        /// <summary>
        /// The values mirror the MoveFileEx flag bits and can be combined, e.g. ReplaceExisting |
        /// WriteThrough = 9.
        /// </summary>
        [System.Flags]
        internal enum MoveFileFlags
        {
            None = 0,
            ReplaceExisting = 1,
            CopyAllowed = 2,
            DelayUntilReboot = 4,
            WriteThrough = 8,
            CreateHardlink = 16,
            FailIfNotTrackable = 32
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool MoveFileEx(string lpExistingFileName,
                                             string lpNewFileName,
                                             MoveFileFlags dwFlags);
    }
}
