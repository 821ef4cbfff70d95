using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Interop;
using FolderBrowserDialog = System.Windows.Forms.FolderBrowserDialog;
using DialogResult = System.Windows.Forms.DialogResult;
using IWin32Window = System.Windows.Forms.IWin32Window;

namespace JalraLia.NET.Common.Utils
{
    public static class DSUtils
    {
        [DllImport("user32.dll")]
        private static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);
        [DllImport("user32.dll")]
        private static extern bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        private const uint GW_ENABLEDPOPUP = 6;
        private const uint WM_CLOSE = 0x0010;

        /// <summary>
        /// Owner window of the folder browser while it is open, so TryCloseFolderBrowserDialog can
        /// find the dialog; zero when none is open.
        /// </summary>
        private static IntPtr _folderBrowserOwner = IntPtr.Zero;

        private class Win32Window : IWin32Window
        {
            public IntPtr Handle { get; set; }
        }

        public static void GoUrl(string url)
        {
            Process.Start(url);
        }

        public static void GoUrl(Uri url)
        {
            GoUrl(url.AbsoluteUri);
        }

        /// <summary>
        /// The engine hands strings over as zero-terminated UTF-16 arrays; null gives "".
        /// </summary>
        public static string GetStringFromUshortArray(ushort[] array)
        {
            if (array == null)
                return string.Empty;

            return new string(array.TakeWhile(c => c != 0).Select(c => (char)c).ToArray());
        }

        public static bool CheckEmail(string email)
        {
            return Regex.IsMatch(email ?? string.Empty, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        /// <summary>
        /// The folder part of a file path with a trailing backslash, e.g. "C:\Images\a.tc" gives
        /// "C:\Images\".
        /// </summary>
        public static string GetNormalizedPathWithoutFileName(string path)
        {
            var dir = Path.GetDirectoryName(path) ?? path;
            return dir.TrimEnd('\\') + "\\";
        }

        /// <summary>
        /// Creates the folder of path and checks the file can be written there; a file made only
        /// for the check is deleted again.
        /// </summary>
        public static bool TryCreateFolderAndFile(string path)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                if (!File.Exists(path))
                {
                    File.Create(path).Dispose();
                    File.Delete(path);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True when the current user is allowed, and not denied, to write data into the folder.
        /// </summary>
        public static bool CheckUserAccessRights(string path)
        {
            try
            {
                var rules = Directory.GetAccessControl(path).GetAccessRules(true, true, typeof(SecurityIdentifier));
                var identity = WindowsIdentity.GetCurrent();
                bool allowed = false, denied = false;

                foreach (FileSystemAccessRule rule in rules)
                {
                    if (!identity.User.Equals(rule.IdentityReference) && !identity.Groups.Contains(rule.IdentityReference))
                        continue;
                    if ((rule.FileSystemRights & FileSystemRights.WriteData) == 0)
                        continue;

                    if (rule.AccessControlType == AccessControlType.Deny)
                        denied = true;
                    else
                        allowed = true;
                }
                return allowed && !denied;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Lets the user pick a folder, starting at path. Cancel returns path unchanged.
        /// </summary>
        public static string BrowseFolder(string path)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = path;
                var owner = new Win32Window { Handle = new WindowInteropHelper(Application.Current.MainWindow).Handle };
                _folderBrowserOwner = owner.Handle;
                try
                {
                    return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.SelectedPath : path;
                }
                finally
                {
                    _folderBrowserOwner = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Closes the folder browser opened by BrowseFolder, if one is open; it then returns as
        /// cancelled.
        /// </summary>
        public static void TryCloseFolderBrowserDialog()
        {
            if (_folderBrowserOwner == IntPtr.Zero)
                return;

            var dialog = GetWindow(_folderBrowserOwner, GW_ENABLEDPOPUP);
            if (dialog != IntPtr.Zero)
                PostMessage(dialog, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
        }

        public static DateTime GetNowDateTimeMovedForward(long minutes)
        {
            return DateTime.Now.AddMinutes(minutes);
        }

        /// <summary>
        /// The day of date with the time of day of time.
        /// </summary>
        public static DateTime MergeDateTime(DateTime date, DateTime time)
        {
            return date.Date + time.TimeOfDay;
        }
    }
}
