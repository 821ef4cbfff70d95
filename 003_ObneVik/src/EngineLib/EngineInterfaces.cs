using System;
using System.Runtime.InteropServices;

namespace EngineLib
{
    /// <summary>
    ///     IEngine interface. The engine's root object: managers, catalog, image info and licence.
    /// </summary>
    [Guid("6D5F37F0-8AFA-4D80-94AF-AB1FEA4CB574")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEngine
    {
        /// <summary>
        /// Member order here defines the COM vtable slot order, so members must not be reordered or
        /// inserted. A failing HRESULT surfaces as an exception.
        /// </summary>
        IMediaManager GetMediaManager();

        IDeviceManager GetDeviceManager();

        void GetImageInfo([In] [MarshalAs(UnmanagedType.BStr)] string bsFileName,
                          [MarshalAs(UnmanagedType.Interface)] out IImageInfo ppImageInfo);

        IImageCatalog GetImageCatalog();

        TInstanceInfo GetInstanceInfo([In] TServiceInfoIndices index);

        ILanguageManager GetLanguageManager();

        void ActivateLicense([In] TLicenseType licenseType,
                             [In] [MarshalAs(UnmanagedType.BStr)] string bsSerial,
                             [In] [MarshalAs(UnmanagedType.BStr)] string bsEmail,
                             out TCheckingResultInfo pResult);

        void RegisterUser([In] [MarshalAs(UnmanagedType.BStr)] string bsEmail,
                          out TCheckingResultInfo pResult);

        void ChangeUserPassword([In] [MarshalAs(UnmanagedType.BStr)] string bsEmail,
                                [In] [MarshalAs(UnmanagedType.BStr)] string bsOldPassword,
                                [In] [MarshalAs(UnmanagedType.BStr)] string bsNewPassword,
                                out TCheckingResultInfo pResult);

        ITree CreateFilesTree();

        void GetCryptInfo([MarshalAs(UnmanagedType.Interface)] out ICryptInfo ppCryptInfo);

        /// <summary>
        /// The purchase offer the engine has for this licence; empty texts when there is none.
        /// </summary>
        void GetOffer(out THTMLOffer pOffer);
    }

    /// <summary>
    ///     IMediaManager interface. Burning, erasing, copying and importing of disc content.
    /// </summary>
    [Guid("36748E15-B653-4473-A334-F9ED4B71C0E6")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMediaManager
    {
        void CreateBurnParameters([MarshalAs(UnmanagedType.Interface)] out IBurnParameters ppParameters);

        void CreateEraseParameters([MarshalAs(UnmanagedType.Interface)] out IEraseParameters ppParameters);

        void CreateDiskCopyParameters([MarshalAs(UnmanagedType.Interface)] out IDiskCopyParameters ppParameters);

        /// <summary>
        /// With asynchronous parameters these return at once; progress and the end arrive through
        /// the parameters' log handler.
        /// </summary>
        void Erase([In] [MarshalAs(UnmanagedType.Interface)] IEraseParameters pParameters);

        void BurnAudioList([In] [MarshalAs(UnmanagedType.Interface)] IBurnParameters pParameters,
                           [In] [MarshalAs(UnmanagedType.Interface)] IStringList pFiles);

        void BurnTree([In] [MarshalAs(UnmanagedType.Interface)] IBurnParameters pParameters,
                      [In] [MarshalAs(UnmanagedType.Interface)] ITree pTree,
                      [In] DiskFileSystemType fileSystem);

        void BurnProtectedTree([In] [MarshalAs(UnmanagedType.Interface)] IBurnParameters pParameters,
                               [In] [MarshalAs(UnmanagedType.Interface)] ITree pTree,
                               [In] DiskFileSystemType fileSystem,
                               [In] [MarshalAs(UnmanagedType.BStr)] string bsPassword);

        /// <summary>
        /// A protected image whose password is missing or wrong fails with E_ACCESSDENIED, which
        /// surfaces as UnauthorizedAccessException.
        /// </summary>
        void ImportTree([In] [MarshalAs(UnmanagedType.BStr)] string bsFileName,
                        [In] [MarshalAs(UnmanagedType.Interface)] ITree pTree,
                        [In] [MarshalAs(UnmanagedType.BStr)] string bsPassword,
                        [In] [MarshalAs(UnmanagedType.Interface)] IReplaceItemEvents pReplaceEvents,
                        out DiskFileSystemType pFileSystem,
                        out int pbAdditionalInfoPresent,
                        out MediaType pMediaType);

        void ImportTreeFromDevice([In] [MarshalAs(UnmanagedType.Interface)] ITree pTree,
                                  [In] [MarshalAs(UnmanagedType.Interface)] IPhysicalDevice pDevice,
                                  [In] [MarshalAs(UnmanagedType.Interface)] IReplaceItemEvents pReplaceEvents,
                                  ref byte pbIsDataProtected);

        void BurnImage([In] [MarshalAs(UnmanagedType.Interface)] IBurnParameters pParameters,
                       [In] [MarshalAs(UnmanagedType.BStr)] string bsImagePath);

        void CopyDisk([In] [MarshalAs(UnmanagedType.Interface)] IDiskCopyParameters pParameters);

        /// <summary>
        /// Saves the disc of the device as an image; the format follows the file's extension.
        /// </summary>
        void CreateImage([In] [MarshalAs(UnmanagedType.Interface)] IPhysicalDevice pDevice,
                         [In] TSpeed readSpeed,
                         [In] [MarshalAs(UnmanagedType.BStr)] string bsImagePath,
                         [In] int bAsynchronous,
                         [In] [MarshalAs(UnmanagedType.Interface)] IMediaProcessLogHandler pLogHandler);

        /// <summary>
        /// Converts an image; the target format follows the target file's extension.
        /// </summary>
        void ConvertImage([In] [MarshalAs(UnmanagedType.BStr)] string bsSourcePath,
                          [In] [MarshalAs(UnmanagedType.BStr)] string bsTargetPath,
                          [In] int bAsynchronous,
                          [In] [MarshalAs(UnmanagedType.Interface)] IMediaProcessLogHandler pLogHandler);

        /// <summary>
        /// Writes a bootable image to a USB drive ("E:\"), formatting it in the file system given.
        /// </summary>
        void WriteImageToUSB([In] [MarshalAs(UnmanagedType.BStr)] string bsImagePath,
                             [In] [MarshalAs(UnmanagedType.BStr)] string bsDrive,
                             [In] [MarshalAs(UnmanagedType.BStr)] string bsFileSystem,
                             [In] [MarshalAs(UnmanagedType.BStr)] string bsLabel,
                             [In] int bAsynchronous,
                             [In] [MarshalAs(UnmanagedType.Interface)] IMediaProcessLogHandler pLogHandler);

        /// <summary>
        /// Saves the files tree as an image; the format follows the file's extension.
        /// </summary>
        void CreateImageFromTree([In] [MarshalAs(UnmanagedType.Interface)] ITree pTree,
                                 [In] DiskFileSystemType fileSystem,
                                 [In] [MarshalAs(UnmanagedType.BStr)] string bsImagePath,
                                 [In] int bAsynchronous,
                                 [In] [MarshalAs(UnmanagedType.Interface)] IMediaProcessLogHandler pLogHandler);

        /// <summary>
        /// Saves the audio files as the tracks of an audio image.
        /// </summary>
        void CreateAudioImage([In] [MarshalAs(UnmanagedType.Interface)] IStringList pFiles,
                              [In] [MarshalAs(UnmanagedType.BStr)] string bsImagePath,
                              [In] int bAsynchronous,
                              [In] [MarshalAs(UnmanagedType.Interface)] IMediaProcessLogHandler pLogHandler);
    }

    /// <summary>
    ///     IBurnParameters interface. Flags are passed as int, nonzero meaning set.
    /// </summary>
    [Guid("796373C0-30EA-42B6-9187-948479601AF3")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBurnParameters
    {
        void SetDevice([In] [MarshalAs(UnmanagedType.Interface)] IPhysicalDevice pDevice);

        void SetWriteSpeed([In] TSpeed speed);

        void SetFinalize([In] int bFinalize);

        void SetDeleteSource([In] int bDeleteSource);

        void SetEraseBeforeBurning([In] int bErase);

        void SetVerify([In] int bVerify);

        void SetAsynchronous([In] int bAsynchronous);

        void SetLogHandler([In] [MarshalAs(UnmanagedType.Interface)] IMediaProcessLogHandler pLogHandler);

        void SetBurnType([In] BurnType burnType);
    }

    /// <summary>
    ///     IEraseParameters interface.
    /// </summary>
    [Guid("8A0BD670-546D-41D5-BD83-489FCD78C3F9")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEraseParameters
    {
        void SetDevice([In] [MarshalAs(UnmanagedType.Interface)] IPhysicalDevice pDevice);

        void SetEraseType([In] EraseDiskType eraseType);

        void SetEraseSpeed([In] TSpeed speed);

        void SetAsynchronous([In] int bAsynchronous);

        void SetLogHandler([In] [MarshalAs(UnmanagedType.Interface)] IMediaProcessLogHandler pLogHandler);
    }

    /// <summary>
    ///     IDiskCopyParameters interface.
    /// </summary>
    [Guid("9A9A9D17-549A-40B9-AF68-8E549B582CFA")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDiskCopyParameters
    {
        void SetSourceDevice([In] [MarshalAs(UnmanagedType.Interface)] IPhysicalDevice pDevice);

        void SetTargetDevice([In] [MarshalAs(UnmanagedType.Interface)] IPhysicalDevice pDevice);

        void SetWriteSpeed([In] TSpeed speed);

        void SetFinalize([In] int bFinalize);

        /// <summary>
        /// Nonzero copies straight from disc to disc; else through the image file.
        /// </summary>
        void SetOnTheFly([In] int bOnTheFly);

        void SetImagePath([In] [MarshalAs(UnmanagedType.BStr)] string bsImagePath);

        void SetDeleteImage([In] int bDeleteImage);

        void SetCopiesCount([In] uint nCopies);

        void SetAsynchronous([In] int bAsynchronous);

        void SetLogHandler([In] [MarshalAs(UnmanagedType.Interface)] IMediaProcessLogHandler pLogHandler);
    }

    /// <summary>
    ///     IMediaProcessLogHandler interface. Implemented by the caller of a media process (burn,
    ///     erase) and called by the engine while the process runs.
    /// </summary>
    [Guid("63256361-05D3-4AD3-9D4E-7F4EB6A51DA9")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMediaProcessLogHandler
    {
        void OnLogMessage([In] TMediaProcessLogMessageType type,
                          [In] [MarshalAs(UnmanagedType.BStr)] string bsMessage);

        void OnProgress([In] int nPercent);

        /// <summary>
        /// Called once at the end; nResult is zero on success.
        /// </summary>
        void OnFinished([In] int nResult);
    }

    /// <summary>
    ///     IReplaceItemEvents interface. Implemented by the caller of an import; the engine asks it
    ///     whether an item that already exists in the tree is replaced.
    /// </summary>
    [Guid("00A10A09-9E66-4352-8FBF-AB9241A3D57E")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IReplaceItemEvents
    {
        void OnItemExists([In] [MarshalAs(UnmanagedType.BStr)] string bsPath,
                          [In] int bIsFolder,
                          out int pbReplace);
    }

    /// <summary>
    ///     IDeviceManager interface.
    /// </summary>
    [Guid("43EEA151-2EDD-4897-94D8-CF84EE11E77A")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDeviceManager
    {
        /// <summary>
        /// Rescans the devices; nonzero bForce rescans even when nothing is known to have changed.
        /// </summary>
        void RefreshDevices([In] int bForce);

        IPhysicalDevices GetPhysicalDevices();

        /// <summary>
        /// Mounts the image on a virtual drive, one being added when none is free; nonzero
        /// bCrypted mounts it as an encrypted image. A failed mount surfaces as an exception.
        /// </summary>
        void MountImage([In] [MarshalAs(UnmanagedType.BStr)] string bsImagePath, [In] int bCrypted);

        /// <summary>
        /// Mounts again the images kept for automount.
        /// </summary>
        void Automount();

        /// <summary>
        /// Adds a RAM disk of the size given (MB), or loaded from the image when one is given. A
        /// failure surfaces as an exception.
        /// </summary>
        void CreateRAMDisk([In] [MarshalAs(UnmanagedType.BStr)] string bsImagePath, [In] long nSizeInMB);

        /// <summary>
        /// Adds a writable virtual drive whose disc (of the DiscType given) is kept in the image
        /// file. A failure surfaces as an exception.
        /// </summary>
        void AddWritableDevice([In] [MarshalAs(UnmanagedType.BStr)] string bsImagePath, [In] int nDiscType);

        /// <summary>
        /// Mounts the image with the advanced options: the drive's letter, mount folder, DVD region
        /// and autoplay as set in deviceParameters (each by its bSet flag), the drive's
        /// emulation (ElriNex.TDeviceEmulationType), as a hard disk or a removable one, read-only
        /// or writable, encrypted or not. A failed mount surfaces as an exception.
        /// </summary>
        void MountImageWithParameters([In] [MarshalAs(UnmanagedType.BStr)] string bsImagePath,
                                      [In] ElriNex.TDeviceParameters deviceParameters, [In] int nEmulationType,
                                      [In] int bAsHDD, [In] int bReadOnly, [In] int bCrypted);
    }

    /// <summary>
    ///     IPhysicalDevices interface. Zero-based list of the physical devices.
    /// </summary>
    [Guid("F4B1E4C5-D9BA-4EC9-B391-0933B154F0DA")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPhysicalDevices
    {
        int GetCount();

        IPhysicalDevice GetItem([In] int nIndex);
    }

    /// <summary>
    ///     IPhysicalDevice interface.
    /// </summary>
    [Guid("DBF8E1E5-3AA5-40EC-B659-473746C4972B")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPhysicalDevice
    {
        IDeviceInfo GetDeviceInfo([In] int pSkipMediaInfo);

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDeviceId();

        void RefreshDeviceInfo([In] int pForce);

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSysName();

        TypeDeviceState GetState();

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetId();

        sbyte GetLetter();

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetVendor();

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetModel();

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetRevision();

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetVolumeName();

        int GetTargetId();

        int GetPortNumber();

        int GetPathId();

        int GetLun();

        IStringList GetSymLinks();

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetMediaLabel();

        TDeviceTypes GetType();

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDriverName();

        int HasSCSIAddress();

        void Eject();

        void Load();

        int IsDeviceInfoUpToDate();

        void RetrieveAutorunIcon(out IntPtr phIcon);

        int IsPhysicalATAPIDevice();
    }

    /// <summary>
    ///     IDeviceInfo interface. The device and the disc in it.
    /// </summary>
    [Guid("20021BA3-D2C1-4802-AA41-0FCB66114216")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDeviceInfo
    {
        long GetDiskFreespace();

        int GetDiskIsBlank();

        int GetDiskIsWritable();

        IMediaInfo GetMediaInfo();

        DiskType GetDiskType();

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDiskTypeStr();

        TDiskFileSystem GetDiskFileSystem();

        int GetSupportedSpeedsCount([In] int IsReadSpeed);

        TSpeed GetSupportedSpeed([In] int IsReadSpeed, [In] int idx);

        TMediaDiskStatus GetDiskStatus();

        int GetBufUnderrunProtectionSupporting();

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetVendor();

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetModel();

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetRevision();

        uint GetBufferSizeInBytes();

        uint GetDeviceReadFormats();

        uint GetDeviceReadModes();

        uint GetDeviceWriteFormats();

        uint GetDeviceWriteModes();

        int GetDiskIsCD();

        TSpeed GetMaxSpeed([In] int IsReadSpeed);

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetMediaCode();

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSimpleDiskTypeStr();
    }

    /// <summary>
    ///     IMediaInfo interface. The media of a disc or an image.
    /// </summary>
    [Guid("615C6779-55C8-413B-98E6-BFEC7ABEEF55")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMediaInfo
    {
        long GetSize();

        int GetAudioLen();

        int GetTracksNum();

        int GetIsCD();

        void GetMediaId([MarshalAs(UnmanagedType.BStr)] out string pbsMediaId);

        long GetSectorsNum();

        long GetSessionsNum();

        TTrackInfo GetTrack([In] int idx, [In] int bCopyStrData);

        MediaType GetType();

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTypeStr();
    }

    /// <summary>
    ///     IImageInfo interface. One image file as the engine sees it.
    /// </summary>
    [Guid("922100B1-1671-4791-8004-517F16F1A600")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IImageInfo
    {
        string Path { [return: MarshalAs(UnmanagedType.BStr)] get; }

        long FileSize { get; }

        /// <summary>
        /// Localization string id of the image format's description.
        /// </summary>
        int FormatDescription { get; }

        /// <summary>
        /// OLE automation date; zero when the image was never mounted.
        /// </summary>
        double LastMountTime { get; }

        IMAGE_VALIDATION ImageValidation { get; }

        void Validate();

        /// <summary>
        /// HICON of the image, or IntPtr.Zero.
        /// </summary>
        IntPtr Icon { get; }

        bool IsAudio { get; }
    }

    /// <summary>
    ///     IImageCatalog interface. Changes made through the links are kept after CommitChanges.
    /// </summary>
    [Guid("94446C16-8A5F-41B4-A966-A8B739E88CC0")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IImageCatalog
    {
        void GetRecentlyUserFolder([MarshalAs(UnmanagedType.Interface)] out IImageLinks ppLinks);

        void GetRootFolder([MarshalAs(UnmanagedType.Interface)] out ITreeItems ppItems);

        void RefreshValidation();

        void CommitChanges();

        void AddImage([In] [MarshalAs(UnmanagedType.BStr)] string bsFileName);
    }

    /// <summary>
    ///     ITreeItems interface. A catalog folder.
    /// </summary>
    [Guid("BD61987D-C55B-4252-BCFD-78300A303A31")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITreeItems
    {
        /// <summary>
        /// ppItem is null when nothing matches.
        /// </summary>
        void FindItem([In] [MarshalAs(UnmanagedType.BStr)] string bsValue,
                      [In] FieldType field,
                      [In] bool bRecursive,
                      [MarshalAs(UnmanagedType.Interface)] out ITreeItem ppItem);

        /// <summary>
        /// Groups and images of this folder, zero-based.
        /// </summary>
        int Count { get; }

        void GetItem([In] int nIndex, [MarshalAs(UnmanagedType.Interface)] out ITreeItem ppItem);

        /// <summary>
        /// Takes the entry, and a group with all it holds, out of this folder.
        /// </summary>
        void DeleteItem([In] [MarshalAs(UnmanagedType.Interface)] ITreeItem pItem);
    }

    /// <summary>
    ///     ITreeItem interface. One catalog entry.
    /// </summary>
    [Guid("C88ACA33-BF18-4645-B5EB-3C703867CC0A")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITreeItem
    {
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// True for a group, false for an image.
        /// </summary>
        bool IsFolder { get; }

        /// <summary>
        /// The image's path; empty for a group.
        /// </summary>
        string FileName { [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// The group's folder; ppItems is null for an image.
        /// </summary>
        void GetSubItems([MarshalAs(UnmanagedType.Interface)] out ITreeItems ppItems);
    }

    /// <summary>
    ///     ITree interface. The files tree of a data disc or image project.
    /// </summary>
    [Guid("5705B53F-17EE-4C23-A9D9-A0BDC3F32410")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITree
    {
        string Label { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        void GetRootNodeList([MarshalAs(UnmanagedType.Interface)] out INodeList ppNodeList);

        void DeleteNode([In] [MarshalAs(UnmanagedType.Interface)] INode pNode);

        void MoveNode([In] [MarshalAs(UnmanagedType.Interface)] INode pNode,
                      [In] [MarshalAs(UnmanagedType.Interface)] INodeList pTargetList);

        void DeleteAll();

        /// <summary>
        /// Removes what was imported from a disc or an image and keeps what the user added.
        /// </summary>
        void DeleteAllImported();

        void SortTree();

        void SetBootParameters([In] TEmulationType emulationType, [In] ushort loadSegment, [In] ushort sectorsCount);

        void GetBootParameters(out TEmulationType pEmulationType, out ushort pLoadSegment, out ushort pSectorsCount);

        /// <summary>
        /// ppNode is null when the tree has no boot image.
        /// </summary>
        void GetBootImage([MarshalAs(UnmanagedType.Interface)] out INode ppNode);

        /// <summary>
        /// Adds a file of the disk, or a folder with all it holds, to the list; ppNode is the node
        /// added.
        /// </summary>
        void AddItem([In] [MarshalAs(UnmanagedType.BStr)] string bsPath,
                     [In] [MarshalAs(UnmanagedType.Interface)] INodeList pTargetList,
                     [MarshalAs(UnmanagedType.Interface)] out INode ppNode);

        void CreateFolder([In] [MarshalAs(UnmanagedType.BStr)] string bsName,
                          [In] [MarshalAs(UnmanagedType.Interface)] INodeList pTargetList,
                          [MarshalAs(UnmanagedType.Interface)] out INode ppNode);

        void RenameNode([In] [MarshalAs(UnmanagedType.Interface)] INode pNode,
                        [In] [MarshalAs(UnmanagedType.BStr)] string bsName);

        /// <summary>
        /// A null node leaves the tree without a boot image.
        /// </summary>
        void SetBootImage([In] [MarshalAs(UnmanagedType.Interface)] INode pNode);
    }

    /// <summary>
    ///     INodeList interface. The children of a folder node, or the tree's root.
    /// </summary>
    [Guid("348B233A-E63F-4A30-A034-120BF8FC3DF4")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface INodeList
    {
        void Count(out int pCount);

        void GetItem([In] int nIndex, [MarshalAs(UnmanagedType.Interface)] out INode ppNode);

        /// <summary>
        /// ppNode is null when no node of this list has the name.
        /// </summary>
        void FindNode([In] [MarshalAs(UnmanagedType.BStr)] string bsName,
                      [MarshalAs(UnmanagedType.Interface)] out INode ppNode);

        void GetFullSize(out long pProjectSize, out long pPlannedSpace, out uint pDirsCount, out uint pFilesCount);
    }

    /// <summary>
    ///     INode interface. A file or folder of the tree.
    /// </summary>
    [Guid("EDB839D3-75E2-4947-8479-21EACA400B54")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface INode
    {
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }

        VEDiscTreeItemType Type { get; }

        bool Burnt { get; }

        bool Imported { get; }

        bool PickedUp { get; }

        void GetSize(out long pPlannedSpace, out long pSize);

        /// <summary>
        /// ppNodeList is null for a file.
        /// </summary>
        void GetNodeList([MarshalAs(UnmanagedType.Interface)] out INodeList ppNodeList);
    }

    /// <summary>
    ///     ICryptInfo interface. Hash and encryption algorithms of encrypted images.
    /// </summary>
    [Guid("E08D7F52-A8DC-4B04-88C5-389AC4D0F57E")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICryptInfo
    {
        int HashesCount { get; }

        void GetHashInfo([In] int nIndex, out int pId, [MarshalAs(UnmanagedType.BStr)] out string pbsName);

        int EncriptionAlgorithmsCount { get; }

        void GetEncriptionAlgorithmInfo([In] int nIndex, out int pId, [MarshalAs(UnmanagedType.BStr)] out string pbsName);
    }

    /// <summary>
    ///     IStringList interface. Zero-based list of strings.
    /// </summary>
    [Guid("36DA0286-935E-45C2-BDD6-0647B3690F3B")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IStringList
    {
        int GetCount();

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetItem([In] int nIndex);
    }

    /// <summary>
    ///     ILanguageManager interface.
    /// </summary>
    [Guid("B8E8468A-80F1-429B-8252-1C46A05B6809")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ILanguageManager
    {
        ILanguage GetActiveLanguage();
    }

    /// <summary>
    ///     ILanguage interface.
    /// </summary>
    [Guid("153E1B8B-61A7-46E4-B8D8-578DFADE4214")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ILanguage
    {
        int GetLCID();
    }
}
