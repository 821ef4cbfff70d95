using System;
using System.Runtime.InteropServices;
using DotNetCommon.ViewModel.FileSystem;

namespace ObneVik.ViewModel.ImageCatalog.Base
{
    /// <summary>
    /// An image entry of the image catalog or of the recently used list; it can be mounted, and
    /// its icon may come from the shell.
    /// </summary>
    public abstract class ICRUIBaseItemModel : ItemModel
    {
        public abstract void MountImage(bool advancedMount = false, bool showWizard = false, bool fromSideBar = false);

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
