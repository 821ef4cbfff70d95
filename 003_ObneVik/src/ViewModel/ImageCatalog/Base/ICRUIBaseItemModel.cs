using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using DotNetCommon;
using DotNetCommon.ViewModel.FileSystem;
using EngineLib;

namespace ObneVik.ViewModel.ImageCatalog.Base
{
    /// <summary>
    /// An image entry of the image catalog or of the recently used list; it can be mounted, and
    /// its icon may come from the shell.
    /// </summary>
    public abstract class ICRUIBaseItemModel : ItemModel
    {
        public abstract void MountImage(bool advancedMount = false, bool showWizard = false, bool fromSideBar = false);

        /// <summary>
        /// The icon of an image file: the engine's own takes priority, the shell's icon of the
        /// file (or of its type) is the fallback; null when neither has one.
        /// </summary>
        protected static ImageSource GetImageFileIcon(string imagePath, bool isFileExists)
        {
            ImageSource icon = null;
            IImageInfo iImageInfo = null;
            BaseApp.daemonEngine.GetImageInfo(imagePath, out iImageInfo);

            // The engine's own icon takes priority; the shell icon is the fallback.
            if (iImageInfo != null && iImageInfo.Icon != IntPtr.Zero)
            {
                System.Drawing.Bitmap bitmap = System.Drawing.Icon.FromHandle(iImageInfo.Icon).ToBitmap();
                icon = Imaging.CreateBitmapSourceFromHBitmap(bitmap.GetHbitmap(), IntPtr.Zero, Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
                if (icon != null)
                {
                    return icon;
                }
            }

            var shinfo = new SHFILEINFO();

            if (isFileExists)
            {
                SHGetFileInfo(imagePath, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo),
                              (uint)(SHGFI.SHGFI_ICON | SHGFI.SHGFI_SMALLICON));
            }

            // When the real file yields no icon, the shell is asked again by attributes
            // only (0x80 with SHGFI_USEFILEATTRIBUTES), which gives the icon for the
            // extension without opening the file.
            if (!isFileExists || shinfo.hIcon == IntPtr.Zero)
            {
                SHGetFileInfo(imagePath, 0x80, ref shinfo, (uint)Marshal.SizeOf(shinfo),
                              (uint)(SHGFI.SHGFI_ICON | SHGFI.SHGFI_SMALLICON | SHGFI.SHGFI_USEFILEATTRIBUTES));
            }

            if (shinfo.hIcon != IntPtr.Zero)
            {
                using (var shellIcon = System.Drawing.Icon.FromHandle(shinfo.hIcon))
                {
                    icon = Imaging.CreateBitmapSourceFromHIcon(shellIcon.Handle, Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromWidthAndHeight(16, 16));
                }
                // The shell hands over ownership of hIcon, so it is destroyed here once
                // the bitmap source has been made.
                DestroyIcon(shinfo.hIcon);
            }
            return icon;
        }

        [Flags]
        protected enum SHGFI : uint
        {
            SHGFI_SMALLICON = 0x1,
            SHGFI_USEFILEATTRIBUTES = 0x10,
            SHGFI_ICON = 0x100
        }

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        protected static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        [DllImport("user32.dll", SetLastError = true)]
        protected static extern bool DestroyIcon(IntPtr hIcon);
    }
}
