/*
 * Presents a USB drive, built from a DriveInfo or an existing USBDevice, through the
 * IPhysicalDevice, IDeviceInfo and IMediaInfo interfaces of EngineLib. GetDeviceInfo wraps this
 * object in a private UsbDeviceInfo, and that object's GetMediaInfo wraps it again in a
 * UsbMediaInfo, so every layer reads its size and free-space figures from the same UsbInfo
 * instance. Queries that have no meaning for a flash drive, such as disk type, speeds, tracks or
 * audio length, return fixed values instead of probing the hardware.
 */
using System.IO;
using System.Runtime.CompilerServices;
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using EngineLib;


namespace ObneVik.ViewModel.Wizards.Pages
{
    public class UsbInfo : USBDevice, IPhysicalDevice
    {
        public UsbInfo(DriveInfo driveInfo)
            : base(driveInfo)
        {

        }

        /// <summary>
        /// The base constructor takes only the DriveInfo, so DeviceName, Id and FriendlyName must
        /// be copied over by hand; leaving them out would leave GetId, GetDeviceId and
        /// GetDiskTypeStr without the source device's values.
        /// </summary>
        public UsbInfo(USBDevice usbDevice)
            : base(usbDevice.DriveInfo)
        {
            DeviceName = usbDevice.DeviceName;
            Id = usbDevice.Id;
            FriendlyName = usbDevice.FriendlyName;
        }

        /// <summary>
        /// pSkipMediaInfo is ignored, and each call returns a new wrapper around this same instance
        /// rather than a snapshot.
        /// </summary>
        public IDeviceInfo GetDeviceInfo(int pSkipMediaInfo)
        {
            return new UsbDeviceInfo(this);
        }

        private class UsbDeviceInfo : IDeviceInfo
        {
            /// <summary>
            /// Internal rather than private so that UsbMediaInfo can reach the drive's size figures
            /// through the device info it holds.
            /// </summary>
            internal UsbInfo _usbInfo;

            public UsbDeviceInfo(UsbInfo usbInfo)
            {
                _usbInfo = usbInfo;
            }

            public long GetDiskFreespace()
            {
                return _usbInfo.TotalFreeSpace;
            }

            /// <summary>
            /// The drive counts as blank only when all of its space is free: a drive with TotalSize
            /// 8,000 and TotalFreeSpace 8,000 gives 1, while one used byte (free 7,999) gives 0.
            /// The interface uses int flags in place of bool.
            /// </summary>
            public int GetDiskIsBlank()
            {
                if (_usbInfo.TotalSize == _usbInfo.TotalFreeSpace)
                    return 1;

                return 0;
            }

            /// <summary>
            /// Reports writable with the constant 1, with no check of the drive itself.
            /// </summary>
            public int GetDiskIsWritable()
            {
                return 1;
            }

            /// <summary>
            /// Each call creates a new UsbMediaInfo bound to this device info.
            /// </summary>
            public IMediaInfo GetMediaInfo()
            {
                return new UsbMediaInfo(this);
            }

            public DiskType GetDiskType()
            {
                return DiskType.dtUNKNOWN;
            }

            /// <summary>
            /// Falls back to the literal "USB Unknown" only when FriendlyName is null; an empty
            /// FriendlyName is still returned as it is.
            /// </summary>
            public string GetDiskTypeStr()
            {
                if (_usbInfo.FriendlyName != null)
                {
                    return _usbInfo.FriendlyName;
                }

                return "USB Unknown";
            }

            public TDiskFileSystem GetDiskFileSystem()
            {
                // Returns a default-constructed file-system value, not one read from the drive.
                return new TDiskFileSystem();
            }

            /// <summary>
            /// Reports exactly one speed for both read and write, so a caller looping over indices
            /// asks GetSupportedSpeed once and gets a default TSpeed, whatever idx it passes.
            /// </summary>
            public int GetSupportedSpeedsCount(int IsReadSpeed)
            {
                return 1;
            }

            public TSpeed GetSupportedSpeed(int IsReadSpeed, int idx)
            {
                return new TSpeed();
            }

            public TMediaDiskStatus GetDiskStatus()
            {
                throw new System.NotImplementedException();
            }

            public int GetBufUnderrunProtectionSupporting()
            {
                throw new System.NotImplementedException();
            }

            public string GetVendor()
            {
                throw new System.NotImplementedException();
            }

            public string GetModel()
            {
                throw new System.NotImplementedException();
            }

            public string GetRevision()
            {
                throw new System.NotImplementedException();
            }

            public uint GetBufferSizeInBytes()
            {
                throw new System.NotImplementedException();
            }

            public uint GetDeviceReadFormats()
            {
                throw new System.NotImplementedException();
            }

            public uint GetDeviceReadModes()
            {
                throw new System.NotImplementedException();
            }

            public uint GetDeviceWriteFormats()
            {
                throw new System.NotImplementedException();
            }

            public uint GetDeviceWriteModes()
            {
                throw new System.NotImplementedException();
            }

            public int GetDiskIsCD()
            {
                throw new System.NotImplementedException();
            }

            public TSpeed GetMaxSpeed(int IsReadSpeed)
            {
                throw new System.NotImplementedException();
            }

            public string GetMediaCode()
            {
                throw new System.NotImplementedException();
            }

            public string GetSimpleDiskTypeStr()
            {
                throw new System.NotImplementedException();
            }
        }

        private class UsbMediaInfo : IMediaInfo
        {
            private UsbDeviceInfo _usbDeviceInfo;

            public UsbMediaInfo(UsbDeviceInfo usbDeviceInfo)
            {
                _usbDeviceInfo = usbDeviceInfo;
            }

            public long GetSize()
            {
                // Media size means used space here: TotalSize minus AvailableFreeSpace, e.g.
                // 32,000 total with 30,000 available gives 2,000. GetDiskFreespace uses
                // TotalFreeSpace instead, so the two figures come from different properties.
                return _usbDeviceInfo._usbInfo.TotalSize - _usbDeviceInfo._usbInfo.AvailableFreeSpace;
            }

            /// <summary>
            /// A USB drive has no audio, tracks or CD status, so these return 0.
            /// </summary>
            public int GetAudioLen()
            {
                return 0;
            }

            public int GetTracksNum()
            {
                return 0;
            }

            public int GetIsCD()
            {
                return 0;
            }

            public void GetMediaId(out string pbsMediaId)
            {
                throw new System.NotImplementedException();
            }

            public long GetSectorsNum()
            {
                throw new System.NotImplementedException();
            }

            public long GetSessionsNum()
            {
                throw new System.NotImplementedException();
            }

            public TTrackInfo GetTrack(int idx, int bCopyStrData)
            {
                throw new System.NotImplementedException();
            }

            public MediaType GetType()
            {
                throw new System.NotImplementedException();
            }

            public string GetTypeStr()
            {
                throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Returns the same Id as GetId, copied in by the USBDevice constructor or set by the base
        /// class.
        /// </summary>
        public string GetDeviceId()
        {
            return Id;
        }

        /// <summary>
        /// Does nothing for any value of pForce.
        /// </summary>
        public void RefreshDeviceInfo(int pForce)
        {
        }

        /// <summary>
        /// The system name is the inherited Name property.
        /// </summary>
        public string GetSysName()
        {
            return Name;
        }

        /// <summary>
        /// Always reports media present, with no check of the drive's current state.
        /// </summary>
        public TypeDeviceState GetState()
        {
            return TypeDeviceState.vdsMediaPresent;
        }

        public string GetId()
        {
            return Id;
        }

        public sbyte GetLetter()
        {
            throw new System.NotImplementedException();
        }

        public string GetVendor()
        {
            throw new System.NotImplementedException();
        }

        public string GetModel()
        {
            throw new System.NotImplementedException();
        }

        public string GetRevision()
        {
            throw new System.NotImplementedException();
        }

        public string GetVolumeName()
        {
            throw new System.NotImplementedException();
        }

        public int GetTargetId()
        {
            throw new System.NotImplementedException();
        }

        public int GetPortNumber()
        {
            throw new System.NotImplementedException();
        }

        public int GetPathId()
        {
            throw new System.NotImplementedException();
        }

        public int GetLun()
        {
            throw new System.NotImplementedException();
        }

        public IStringList GetSymLinks()
        {
            throw new System.NotImplementedException();
        }

        public string GetMediaLabel()
        {
            throw new System.NotImplementedException();
        }

        public TDeviceTypes GetType()
        {
            throw new System.NotImplementedException();
        }

        public string GetDriverName()
        {
            throw new System.NotImplementedException();
        }

        public int HasSCSIAddress()
        {
            throw new System.NotImplementedException();
        }

        public void Eject()
        {
            throw new System.NotImplementedException();
        }

        public void Load()
        {
            throw new System.NotImplementedException();
        }

        public int IsDeviceInfoUpToDate()
        {
            throw new System.NotImplementedException();
        }

        public void RetrieveAutorunIcon(out System.IntPtr phIcon)
        {
            throw new System.NotImplementedException();
        }

        public int IsPhysicalATAPIDevice()
        {
            throw new System.NotImplementedException();
        }
    }
}
