// Stand-in for the device engine (EngineLib COM server: images, image catalog, devices, burning,
// licence), which cannot be had here. It has no physical or virtual devices and reads no image, so
// what needs a device or an image fails as the engine fails; it has no licence and refuses every
// licence activation, registration and password change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using EngineLib;

namespace ObneVik.Stubs
{
    /// <summary>
    /// The engine's root object, named by the "DaemonEngine" setting.
    /// </summary>
    public class Engine : IEngine
    {
        internal const int E_FAIL = unchecked((int)0x80004005);

        readonly MediaManager _mediaManager = new MediaManager();
        readonly DeviceManager _deviceManager = new DeviceManager();
        readonly ImageCatalog _imageCatalog = new ImageCatalog();

        public IMediaManager GetMediaManager()
        {
            return _mediaManager;
        }

        public IDeviceManager GetDeviceManager()
        {
            return _deviceManager;
        }

        public void GetImageInfo(string bsFileName, out IImageInfo ppImageInfo)
        {
            ppImageInfo = new ImageInfo(bsFileName);
        }

        public IImageCatalog GetImageCatalog()
        {
            return _imageCatalog;
        }

        /// <summary>
        /// No licence: nothing selected, no trial days, nothing verified.
        /// </summary>
        public TInstanceInfo GetInstanceInfo(TServiceInfoIndices index)
        {
            return new TInstanceInfo
            {
                Serial = new ushort[33],
                License = TLicenseType.ltNotSelected,
                SecondLicenseType = TLicenseType.ltNotSelected,
                HardwareId = new ushort[65],
                Email = new ushort[256],
                Expires = new ushort[11],
                EmailValidationUrl = new ushort[256]
            };
        }

        public ILanguageManager GetLanguageManager()
        {
            return new LanguageManager();
        }

        public void ActivateLicense(TLicenseType licenseType, string bsSerial, string bsEmail, out TCheckingResultInfo pResult)
        {
            pResult = Refused();
        }

        public void RegisterUser(string bsEmail, out TCheckingResultInfo pResult)
        {
            pResult = Refused();
        }

        public void ChangeUserPassword(string bsEmail, string bsOldPassword, string bsNewPassword, out TCheckingResultInfo pResult)
        {
            pResult = Refused();
        }

        /// <summary>
        /// The licence server is not reachable from here: the call is refused and the licence
        /// stays as it was (none).
        /// </summary>
        TCheckingResultInfo Refused()
        {
            var message = new ushort[1024];
            var text = "The licence cannot be checked: the device engine is not installed.";
            for (int i = 0; i < text.Length; i++)
                message[i] = text[i];
            return new TCheckingResultInfo
            {
                CheckingResult = TLicenseCheckingResult.lcrInvalidLicense,
                Message = message,
                InstanceInfo = GetInstanceInfo(TServiceInfoIndices.siDTLinkURLIndex),
                Offer = NoOffer()
            };
        }

        public ITree CreateFilesTree()
        {
            return new Tree();
        }

        public void GetCryptInfo(out ICryptInfo ppCryptInfo)
        {
            ppCryptInfo = new CryptInfo();
        }

        public void GetOffer(out THTMLOffer pOffer)
        {
            pOffer = NoOffer();
        }

        static THTMLOffer NoOffer()
        {
            return new THTMLOffer
            {
                OfferText = new ushort[4096],
                OfferButtonText = new ushort[256],
                OfferLink = new ushort[1024],
                AdditionalURLText = new ushort[256],
                AdditionalURL = new ushort[1024]
            };
        }

        /// <summary>
        /// A process that needs a device ends at once, failed, through the caller's log handler;
        /// an asynchronous one does so after the call has returned. Without a handler a
        /// synchronous one fails with an exception.
        /// </summary>
        internal static void FailProcess(IMediaProcessLogHandler handler, bool asynchronous)
        {
            if (handler == null)
            {
                if (!asynchronous)
                    throw new COMException("No device: the device engine is not installed.", E_FAIL);
                return;
            }
            Action report = () =>
            {
                handler.OnLogMessage(TMediaProcessLogMessageType.lmtError, "No device: the device engine is not installed.");
                handler.OnFinished(E_FAIL);
            };
            if (asynchronous)
                Task.Run(report);
            else
                report();
        }
    }

    public class MediaManager : IMediaManager
    {
        public void CreateBurnParameters(out IBurnParameters ppParameters)
        {
            ppParameters = new BurnParameters();
        }

        public void CreateEraseParameters(out IEraseParameters ppParameters)
        {
            ppParameters = new EraseParameters();
        }

        public void CreateDiskCopyParameters(out IDiskCopyParameters ppParameters)
        {
            ppParameters = new DiskCopyParameters();
        }

        public void Erase(IEraseParameters pParameters)
        {
            var parameters = (EraseParameters)pParameters;
            Engine.FailProcess(parameters.LogHandler, parameters.Asynchronous);
        }

        public void BurnAudioList(IBurnParameters pParameters, IStringList pFiles)
        {
            var parameters = (BurnParameters)pParameters;
            Engine.FailProcess(parameters.LogHandler, parameters.Asynchronous);
        }

        public void BurnTree(IBurnParameters pParameters, ITree pTree, DiskFileSystemType fileSystem)
        {
            var parameters = (BurnParameters)pParameters;
            Engine.FailProcess(parameters.LogHandler, parameters.Asynchronous);
        }

        public void BurnProtectedTree(IBurnParameters pParameters, ITree pTree, DiskFileSystemType fileSystem, string bsPassword)
        {
            var parameters = (BurnParameters)pParameters;
            Engine.FailProcess(parameters.LogHandler, parameters.Asynchronous);
        }

        public void ImportTree(string bsFileName, ITree pTree, string bsPassword, IReplaceItemEvents pReplaceEvents,
                               out DiskFileSystemType pFileSystem, out int pbAdditionalInfoPresent, out MediaType pMediaType)
        {
            throw new COMException("The image cannot be read: the device engine is not installed.", Engine.E_FAIL);
        }

        // It knows no device's content, so it imports nothing and marks nothing protected.
        public void ImportTreeFromDevice(ITree pTree, IPhysicalDevice pDevice, IReplaceItemEvents pReplaceEvents, ref byte pbIsDataProtected)
        {
        }

        public void BurnImage(IBurnParameters pParameters, string bsImagePath)
        {
            var parameters = (BurnParameters)pParameters;
            Engine.FailProcess(parameters.LogHandler, parameters.Asynchronous);
        }

        public void CopyDisk(IDiskCopyParameters pParameters)
        {
            var parameters = (DiskCopyParameters)pParameters;
            Engine.FailProcess(parameters.LogHandler, parameters.Asynchronous);
        }

        public void CreateImage(IPhysicalDevice pDevice, TSpeed readSpeed, string bsImagePath, int bAsynchronous, IMediaProcessLogHandler pLogHandler)
        {
            Engine.FailProcess(pLogHandler, bAsynchronous != 0);
        }

        public void ConvertImage(string bsSourcePath, string bsTargetPath, int bAsynchronous, IMediaProcessLogHandler pLogHandler)
        {
            Engine.FailProcess(pLogHandler, bAsynchronous != 0);
        }

        public void WriteImageToUSB(string bsImagePath, string bsDrive, string bsFileSystem, string bsLabel, int bAsynchronous, IMediaProcessLogHandler pLogHandler)
        {
            Engine.FailProcess(pLogHandler, bAsynchronous != 0);
        }

        public void CreateImageFromTree(ITree pTree, DiskFileSystemType fileSystem, string bsImagePath, int bAsynchronous, IMediaProcessLogHandler pLogHandler)
        {
            Engine.FailProcess(pLogHandler, bAsynchronous != 0);
        }

        public void CreateAudioImage(IStringList pFiles, string bsImagePath, int bAsynchronous, IMediaProcessLogHandler pLogHandler)
        {
            Engine.FailProcess(pLogHandler, bAsynchronous != 0);
        }
    }

    public class BurnParameters : IBurnParameters
    {
        public bool Asynchronous { get; private set; }
        public IMediaProcessLogHandler LogHandler { get; private set; }

        public void SetDevice(IPhysicalDevice pDevice) { }
        public void SetWriteSpeed(TSpeed speed) { }
        public void SetFinalize(int bFinalize) { }
        public void SetDeleteSource(int bDeleteSource) { }
        public void SetEraseBeforeBurning(int bErase) { }
        public void SetVerify(int bVerify) { }
        public void SetAsynchronous(int bAsynchronous) { Asynchronous = bAsynchronous != 0; }
        public void SetLogHandler(IMediaProcessLogHandler pLogHandler) { LogHandler = pLogHandler; }
        public void SetBurnType(BurnType burnType) { }
    }

    public class EraseParameters : IEraseParameters
    {
        public bool Asynchronous { get; private set; }
        public IMediaProcessLogHandler LogHandler { get; private set; }

        public void SetDevice(IPhysicalDevice pDevice) { }
        public void SetEraseType(EraseDiskType eraseType) { }
        public void SetEraseSpeed(TSpeed speed) { }
        public void SetAsynchronous(int bAsynchronous) { Asynchronous = bAsynchronous != 0; }
        public void SetLogHandler(IMediaProcessLogHandler pLogHandler) { LogHandler = pLogHandler; }
    }

    public class DiskCopyParameters : IDiskCopyParameters
    {
        public bool Asynchronous { get; private set; }
        public IMediaProcessLogHandler LogHandler { get; private set; }

        public void SetSourceDevice(IPhysicalDevice pDevice) { }
        public void SetTargetDevice(IPhysicalDevice pDevice) { }
        public void SetWriteSpeed(TSpeed speed) { }
        public void SetFinalize(int bFinalize) { }
        public void SetOnTheFly(int bOnTheFly) { }
        public void SetImagePath(string bsImagePath) { }
        public void SetDeleteImage(int bDeleteImage) { }
        public void SetCopiesCount(uint nCopies) { }
        public void SetAsynchronous(int bAsynchronous) { Asynchronous = bAsynchronous != 0; }
        public void SetLogHandler(IMediaProcessLogHandler pLogHandler) { LogHandler = pLogHandler; }
    }

    /// <summary>
    /// No physical device, no virtual drive to mount on, no image kept for automount.
    /// </summary>
    public class DeviceManager : IDeviceManager
    {
        public void RefreshDevices(int bForce)
        {
        }

        public IPhysicalDevices GetPhysicalDevices()
        {
            return new PhysicalDevices();
        }

        public void MountImage(string bsImagePath, int bCrypted)
        {
            throw new COMException("No virtual drive: the device engine is not installed.", Engine.E_FAIL);
        }

        public void Automount()
        {
        }

        public void CreateRAMDisk(string bsImagePath, long nSizeInMB)
        {
            throw new COMException("No virtual drive: the device engine is not installed.", Engine.E_FAIL);
        }

        public void AddWritableDevice(string bsImagePath, int nDiscType)
        {
            throw new COMException("No virtual drive: the device engine is not installed.", Engine.E_FAIL);
        }

        public void MountImageWithParameters(string bsImagePath, ElriNex.TDeviceParameters deviceParameters,
            int nEmulationType, int bAsHDD, int bReadOnly, int bCrypted)
        {
            throw new COMException("No virtual drive: the device engine is not installed.", Engine.E_FAIL);
        }
    }

    public class PhysicalDevices : IPhysicalDevices
    {
        public int GetCount()
        {
            return 0;
        }

        public IPhysicalDevice GetItem(int nIndex)
        {
            throw new ArgumentOutOfRangeException("nIndex");
        }
    }

    /// <summary>
    /// The image catalog, empty at start: images added go into its root folder; the recently
    /// used folder stays empty, as nothing is mounted here.
    /// </summary>
    public class ImageCatalog : IImageCatalog
    {
        readonly ImageLinks _recentlyUsed = new ImageLinks();
        readonly TreeItems _root = new TreeItems();

        public void GetRecentlyUserFolder(out IImageLinks ppLinks)
        {
            ppLinks = _recentlyUsed;
        }

        public void GetRootFolder(out ITreeItems ppItems)
        {
            ppItems = _root;
        }

        public void RefreshValidation()
        {
        }

        public void CommitChanges()
        {
        }

        public void AddImage(string bsFileName)
        {
            ITreeItem existing;
            _root.FindItem(bsFileName, FieldType.ftFileName, true, out existing);
            if (existing == null)
                _root.Items.Add(new TreeItem(bsFileName));
        }
    }

    public class ImageLinks : IImageLinks
    {
        readonly List<IImageLink> _links = new List<IImageLink>();

        public int Count
        {
            get { return _links.Count; }
        }

        public void GetItem(int nIndex, out IImageLink ppImageLink)
        {
            ppImageLink = _links[nIndex];
        }

        public void DeleteAll()
        {
            _links.Clear();
        }

        public void DeleteItem(IImageLink pImageLink)
        {
            _links.Remove(pImageLink);
        }
    }

    public class TreeItems : ITreeItems
    {
        internal readonly List<TreeItem> Items = new List<TreeItem>();

        public void FindItem(string bsValue, FieldType field, bool bRecursive, out ITreeItem ppItem)
        {
            ppItem = Items.FirstOrDefault(i => string.Equals(i.FileName, bsValue, StringComparison.OrdinalIgnoreCase));
        }

        public int Count
        {
            get { return Items.Count; }
        }

        public void GetItem(int nIndex, out ITreeItem ppItem)
        {
            ppItem = Items[nIndex];
        }

        public void DeleteItem(ITreeItem pItem)
        {
            Items.Remove(pItem as TreeItem);
        }
    }

    /// <summary>
    /// An image of the catalog; images are all it keeps, as AddImage is the only way in.
    /// </summary>
    public class TreeItem : ITreeItem
    {
        public TreeItem(string fileName)
        {
            FileName = fileName;
            Name = Path.GetFileName(fileName);
        }

        public string FileName { get; private set; }

        public string Name { get; set; }

        public bool IsFolder
        {
            get { return false; }
        }

        public void GetSubItems(out ITreeItems ppItems)
        {
            ppItems = null;
        }
    }

    /// <summary>
    /// An image file as far as it can be known without reading it: its path and size.
    /// </summary>
    public class ImageInfo : IImageInfo
    {
        public ImageInfo(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        public long FileSize
        {
            get { return File.Exists(Path) ? new FileInfo(Path).Length : 0; }
        }

        public int FormatDescription
        {
            get { return 0; }
        }

        public double LastMountTime
        {
            get { return 0; }
        }

        public IMAGE_VALIDATION ImageValidation
        {
            get { return IMAGE_VALIDATION.ivNO; }
        }

        public void Validate()
        {
        }

        public IntPtr Icon
        {
            get { return IntPtr.Zero; }
        }

        public bool IsAudio
        {
            get { return false; }
        }
    }

    /// <summary>
    /// The hash and encryption algorithms of TrueCrypt containers; the id of each is its index.
    /// </summary>
    public class CryptInfo : ICryptInfo
    {
        static readonly string[] Hashes = { "RIPEMD-160", "SHA-512", "Whirlpool" };
        static readonly string[] Algorithms = { "AES", "Serpent", "Twofish" };

        public int HashesCount
        {
            get { return Hashes.Length; }
        }

        public void GetHashInfo(int nIndex, out int pId, out string pbsName)
        {
            pId = nIndex;
            pbsName = Hashes[nIndex];
        }

        public int EncriptionAlgorithmsCount
        {
            get { return Algorithms.Length; }
        }

        public void GetEncriptionAlgorithmInfo(int nIndex, out int pId, out string pbsName)
        {
            pId = nIndex;
            pbsName = Algorithms[nIndex];
        }
    }

    public class LanguageManager : ILanguageManager
    {
        public ILanguage GetActiveLanguage()
        {
            return new Language();
        }
    }

    /// <summary>
    /// The user's interface language.
    /// </summary>
    public class Language : ILanguage
    {
        public int GetLCID()
        {
            return CultureInfo.CurrentUICulture.LCID;
        }
    }
}
