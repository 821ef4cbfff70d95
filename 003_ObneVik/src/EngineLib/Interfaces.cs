using System;
using System.Runtime.InteropServices;

namespace EngineLib
{
    /// <summary>
    ///     IImageLink interface. Private link to image. External user can send it back to core for operating.
    /// </summary>
    [Guid("EEEB9162-88EE-4254-A7EC-F9027E24EE0F")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IImageLink
    {
        /// <summary>
        /// Member order here defines the COM vtable slot order, so members must not be reordered or
        /// inserted. A failing HRESULT surfaces as an exception.
        /// </summary>
        void get_FileName([MarshalAs(UnmanagedType.BStr)] out string pbsName);

        void GetImageInfo([MarshalAs(UnmanagedType.Interface)] out IImageInfo ppImageInfo);
    }
    
    /// <summary>
    ///     IImageLinks interface. Collection of links to private images. User can get count of links and operate with them.
    /// </summary>
    [Guid("C6EA9A78-6DFA-4697-87DB-AC9F1557D170")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IImageLinks
    {
        /// <summary>
        /// Same vtable ordering rule as IImageLink. Count is the first slot, followed by GetItem,
        /// DeleteAll and DeleteItem.
        /// </summary>
        int Count { get; }

        void GetItem([In] int nIndex,
                     [MarshalAs(UnmanagedType.Interface)] out IImageLink ppImageLink);

        void DeleteAll();

        void DeleteItem([In] [MarshalAs(UnmanagedType.Interface)] IImageLink pImageLink);
    }
}
