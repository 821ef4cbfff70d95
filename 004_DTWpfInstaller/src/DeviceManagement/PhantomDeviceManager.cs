/*
 * Removes every device that SetupAPI lists under a given enumerator, including devices that are no
 * longer attached, and reports progress through a replaceable logging delegate.
 * UninstallPhantomDevices loads newdev.dll, builds a device information set and hands each member
 * to JalraLiaUninstallDeviceInfo. That method prefers DiUninstallDevice when newdev.dll exports it
 * and otherwise drives a DIF_REMOVE through the class installer. Each per-device outcome is mapped
 * to a VirtualScsiStatus: a resource-exhaustion result stops the loop, and any other result lets
 * it continue. Nested finally blocks release the device set first and then the library handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace DeviceManagement
{
    /// <summary>
    /// Class to manage phantom devices
    /// </summary>
    public static class PhantomDeviceManager
    {
        /// <summary>
        /// Delegate for log output
        /// </summary>
        public delegate void Logger(string message, params object[] args);

        /// <summary>
        /// Marshaled layout of one device entry in an information set. cbSize must hold
        /// Marshal.SizeOf of this struct before SetupDiEnumDeviceInfo fills it;
        /// UninstallPhantomDevices sets it once and reuses the struct across the loop.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct SP_DEVINFO_DATA
        {
            public uint cbSize;
            public Guid ClassGuid;
            public uint DevInst;
            public IntPtr Reserved;
        }

        /// <summary>
        /// Install parameters read after DIF_REMOVE. Only Flags is inspected, for the restart and
        /// reboot bits, and cbSize is set from Marshal.SizeOf before the query.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct SP_DEVINSTALL_PARAMS
        {
            public uint cbSize;
            public uint Flags;
            public uint FlagsEx;
            public IntPtr hwndParent;
            public IntPtr InstallMsgHandler;
            public IntPtr InstallMsgHandlerContext;
            public IntPtr FileQueue;
            public IntPtr ClassInstallReserved;
            public uint Reserved;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string DriverPath;
        }

        /// <summary>
        /// Header that opens a class-install parameter block. Its cbSize is the header's own size,
        /// not the size of the enclosing struct, and InstallFunction names the DIF code the block
        /// belongs to.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct SP_CLASSINSTALL_HEADER
        {
            public uint cbSize;
            public uint InstallFunction;
        }

        /// <summary>
        /// The static key below is a mutable field rather than readonly, which is what allows
        /// SetupDiGetDeviceProperty to take it with ref.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct DEVPROPKEY
        {
            public Guid fmtid;
            public uint pid;

            // DEVPKEY_Device_DriverInfPath / {A8B865DD-2E3D-4094-AD97-E593A70C75D6} / 5
            public static DEVPROPKEY DEVPKEY_Device_DriverInfPath = new DEVPROPKEY
            {
                fmtid = new Guid(0xa8b865dd, 0x2e3d, 0x4094, 0xad, 0x97, 0xe5, 0x93, 0xa7, 0x0c, 0x75, 0xd6),
                pid = 5
            };
        }

        /// <summary>
        /// Removal parameters for DIF_REMOVE. The header comes first so SetupAPI can read it as the
        /// generic header, while the size passed to SetupDiSetClassInstallParams covers the whole
        /// struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct SP_REMOVEDEVICE_PARAMS
        {
            public SP_CLASSINSTALL_HEADER ClassInstallHeader;
            public uint Scope;
            public uint HwProfile;
        }

        private static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

        private const uint DIGCF_ALLCLASSES = 0x00000004;
        private const uint DIF_REMOVE = 0x00000005;
        private const uint DI_REMOVEDEVICE_GLOBAL = 0x00000001;
        private const uint DI_NEEDREBOOT = 0x00000100; // Reboot required (device will work per-user until the reboot)
        private const uint DI_NEEDRESTART = 0x00000080; // Device has been uninstalled but computer must be restarted to complete the uninstallation (device will work for everyone until the reboot)
        private const uint SUOI_FORCEDELETE = 0x00000001;

        private const uint DEVPROP_TYPE_STRING = 0x12;
        /// <summary>
        /// Both codes count as resource exhaustion: JalraLiaUninstallDeviceInfo maps them to
        /// VIRTUAL_SCSI_INSUFFICIENT_RESOURCES, and UninstallPhantomDevices then abandons the
        /// remaining devices.
        /// </summary>
        private const uint ERROR_NOT_ENOUGH_MEMORY = 8;
        private const uint ERROR_NO_SYSTEM_RESOURCES = 1450;

        [DllImport("Setupapi.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern IntPtr SetupDiGetClassDevs(
            IntPtr ClassGuid,
            [MarshalAs(UnmanagedType.LPWStr)] string Enumerator,
            IntPtr hwndParent,
            uint Flags
        );

        [DllImport("Setupapi.dll", SetLastError = true)]
        static extern bool SetupDiEnumDeviceInfo(IntPtr DeviceInfoSet, uint MemberIndex, ref SP_DEVINFO_DATA DeviceInfoData);

        [DllImport("Setupapi.dll", SetLastError = true)]
        static extern bool SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);

        /// <summary>
        /// Bound statically to Newdev.dll. The GetProcAddress lookup in JalraLiaUninstallDeviceInfo
        /// only decides whether this import is called; the looked-up address itself is never
        /// invoked.
        /// </summary>
        [DllImport("Newdev.dll", SetLastError = true)]
        static extern bool DiUninstallDevice(
            IntPtr hwndParent,
            IntPtr DeviceInfoSet,
            ref SP_DEVINFO_DATA DeviceInfoData,
            uint Flags,
            out bool NeedReboot
        );

        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern bool SetupDiGetDeviceProperty(
            IntPtr DeviceInfoSet,
            ref SP_DEVINFO_DATA DeviceInfoData,
            ref DEVPROPKEY PropertyKey,
            out uint PropertyType,
            [Out] byte[] PropertyBuffer,
            uint PropertyBufferSize,
            out uint RequiredSize,
            uint Flags
        );

        [DllImport("Setupapi.dll", SetLastError = true)]
        static extern bool SetupDiSetSelectedDevice(IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData);

        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool SetupUninstallOEMInf(
            string InfFileName,
            uint Flags,
            IntPtr Reserved
        );

        [DllImport("Setupapi.dll", SetLastError = true)]
        static extern bool SetupDiSetClassInstallParams(
            IntPtr DeviceInfoSet,
            ref SP_DEVINFO_DATA DeviceInfoData,
            ref SP_REMOVEDEVICE_PARAMS ClassInstallParams,
            uint ClassInstallParamsSize
        );

        [DllImport("Setupapi.dll", SetLastError = true)]
        static extern bool SetupDiCallClassInstaller(
            uint InstallFunction,
            IntPtr DeviceInfoSet,
            ref SP_DEVINFO_DATA DeviceInfoData
        );

        [DllImport("Setupapi.dll", SetLastError = true)]
        static extern bool SetupDiGetDeviceInstallParams(
            IntPtr DeviceInfoSet,
            ref SP_DEVINFO_DATA DeviceInfoData,
            ref SP_DEVINSTALL_PARAMS DeviceInstallParams
        );

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern IntPtr LoadLibrary(string lpFileName);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool FreeLibrary(IntPtr hModule);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);

        /// <summary>
        /// Replaces the sink used by every Log call. A null argument installs a no-op, so Log is
        /// never null and callers need no check.
        /// </summary>
        public static void SetLogger(Logger logger)
        {
            Log = logger ?? ((message, args) => { });
        }

        static private Logger Log = (message, args) => { };

        /// <summary>
        /// Uninstalls one enumerated device and reports the outcome. It reads the device's driver
        /// INF path, selects the device in the set, and then either calls DiUninstallDevice
        /// (removing the INF afterwards) or runs a global DIF_REMOVE through the class installer.
        /// Any failure other than the two resource errors leaves the VIRTUAL_SCSI_NOT_EXIST
        /// default, which the caller logs and moves past.
        /// </summary>
        static private VirtualScsiStatus JalraLiaUninstallDeviceInfo(IntPtr hNewdev, IntPtr deviceInfoSet, ref SP_DEVINFO_DATA deviceInfoData)
        {
            // Default status
            var retStatus = VirtualScsiStatus.VIRTUAL_SCSI_NOT_EXIST;
            IntPtr uninstallDeviceFunctionAddress = GetProcAddress(hNewdev, "DiUninstallDevice");
            // 32 bytes hold up to 16 UTF-16 code units, including the terminator. A longer value
            // makes the property call fail, so the path stays empty and INF removal is skipped.
            var propBuf = new byte[32];
            uint propertyType, requiredSize;
            var deviceInfPath = string.Empty;

            if (SetupDiGetDeviceProperty(deviceInfoSet, ref deviceInfoData, ref DEVPROPKEY.DEVPKEY_Device_DriverInfPath, out propertyType, propBuf, (uint)propBuf.Length, out requiredSize, 0) && (propertyType == DEVPROP_TYPE_STRING))
            {
                // The whole buffer is decoded and trailing NULs are trimmed. For example,
                // "oem5.inf" takes 18 bytes with its terminator, and the remaining 14 zero bytes
                // become 7 more NULs that TrimEnd removes.
                deviceInfPath = Encoding.Unicode.GetString(propBuf).TrimEnd('\0');
                Log("JalraLiaUninstallDeviceInfo: INF path is '{0}'.", deviceInfPath);
            }
            else
            {
                Log("JalraLiaUninstallDeviceInfo: INF path is unknown.");
            }

            // Marks this device as the set's selected device before either uninstall path runs.
            SetupDiSetSelectedDevice(deviceInfoSet, ref deviceInfoData);

            if (uninstallDeviceFunctionAddress != IntPtr.Zero)
            {
                // Flags 0 requests a plain uninstall, and NeedReboot selects between the two
                // success statuses.
                if (DiUninstallDevice(IntPtr.Zero, deviceInfoSet, ref deviceInfoData, 0, out bool reboot))
                {
                    Log("JalraLiaUninstallDeviceInfo: device uninstalled successfully, reboot is {0}required", reboot ? "" : "not ");
                    retStatus = reboot ? VirtualScsiStatus.VIRTUAL_SCSI_ERROR_REBOOT_REQUIRED : VirtualScsiStatus.VIRTUAL_SCSI_SUCCESS;

                    // Only this path removes the INF, and only when its path was read. A failed
                    // removal is logged but does not change the returned status.
                    if (!string.IsNullOrEmpty(deviceInfPath))
                    {
                        if (SetupUninstallOEMInf(deviceInfPath, SUOI_FORCEDELETE, IntPtr.Zero))
                        {
                            Log("JalraLiaUninstallDeviceInfo: INF file was removed.");
                        }
                        else
                        {
                            Log("JalraLiaUninstallDeviceInfo: unable to remove INF file, error {0}!", Marshal.GetLastWin32Error());
                        }
                    }
                }
                else
                {
                    // The error is read right after the failing call, before any Log call can run
                    // code that might overwrite the thread's last Win32 error.
                    var lastError = Marshal.GetLastWin32Error();

                    if (lastError == ERROR_NOT_ENOUGH_MEMORY || lastError == ERROR_NO_SYSTEM_RESOURCES)
                    {
                        Log("JalraLiaUninstallDeviceInfo: unable to uninstall device because of insufficient resources");
                        retStatus = VirtualScsiStatus.VIRTUAL_SCSI_INSUFFICIENT_RESOURCES;
                    }
                    else
                    {
                        Log("JalraLiaUninstallDeviceInfo: unable to uninstall device, error {0}", lastError);
                    }
                }
            }
            else
            {
                // Fallback when DiUninstallDevice is not exported. SetupDiSetClassInstallParams
                // stages the remove request and SetupDiCallClassInstaller then executes it, so the
                // two calls must stay in this order.
                var header = new SP_CLASSINSTALL_HEADER();
                header.cbSize = (uint)Marshal.SizeOf(header);
                header.InstallFunction = DIF_REMOVE;

                var removeParams = new SP_REMOVEDEVICE_PARAMS();
                removeParams.ClassInstallHeader = header;
                // DI_REMOVEDEVICE_GLOBAL removes the device from every hardware profile, so
                // HwProfile is left at 0.
                removeParams.Scope = DI_REMOVEDEVICE_GLOBAL;
                removeParams.HwProfile = 0;

                if (SetupDiSetClassInstallParams(deviceInfoSet, ref deviceInfoData, ref removeParams, (uint)Marshal.SizeOf(removeParams)))
                {
                    if (SetupDiCallClassInstaller(DIF_REMOVE, deviceInfoSet, ref deviceInfoData))
                    {
                        SP_DEVINSTALL_PARAMS deviceInstallParams = new SP_DEVINSTALL_PARAMS();
                        deviceInstallParams.cbSize = (uint)Marshal.SizeOf(deviceInstallParams);

                        // If the install-params query itself fails, the result is treated as
                        // success without reboot. Otherwise either DI_NEEDRESTART or DI_NEEDREBOOT
                        // yields VIRTUAL_SCSI_ERROR_REBOOT_REQUIRED.
                        if (SetupDiGetDeviceInstallParams(deviceInfoSet, ref deviceInfoData, ref deviceInstallParams) && ((deviceInstallParams.Flags & (DI_NEEDRESTART | DI_NEEDREBOOT)) != 0))
                        {
                            Log("JalraLiaUninstallDeviceInfo: DIF_REMOVE successful, reboot is required");
                            retStatus = VirtualScsiStatus.VIRTUAL_SCSI_ERROR_REBOOT_REQUIRED;
                        }
                        else
                        {
                            Log("JalraLiaUninstallDeviceInfo: DIF_REMOVE successful, reboot is not required");
                            retStatus = VirtualScsiStatus.VIRTUAL_SCSI_SUCCESS;
                        }
                    }
                    else
                    {
                        var lastError = Marshal.GetLastWin32Error();

                        if (lastError == ERROR_NOT_ENOUGH_MEMORY || lastError == ERROR_NO_SYSTEM_RESOURCES)
                        {
                            Log("JalraLiaUninstallDeviceInfo: unable to uninstall device via DIF_REMOVE because of insufficient resources");
                            retStatus = VirtualScsiStatus.VIRTUAL_SCSI_INSUFFICIENT_RESOURCES;
                        }
                        else
                        {
                            Log("JalraLiaUninstallDeviceInfo: unable to uninstall device via DIF_REMOVE, error {0}", lastError);
                        }
                    }
                }
                else
                {
                    Log("JalraLiaUninstallDeviceInfo: unable to set class install params, error {0}", Marshal.GetLastWin32Error());
                }
            }

            return retStatus;
        }

        /// <summary>
        /// Removes every device the enumerator yields. The newdev.dll handle stays loaded for the
        /// whole loop because each per-device call looks up DiUninstallDevice through it.
        /// </summary>
        public static void UninstallPhantomDevices(string enumerator)
        {
            var newdevModule = LoadLibrary("newdev.dll");

            if (newdevModule == IntPtr.Zero)
            {
                Log("UninstallPhantomDevices: unable to get newdev.dll handle. Error: {0}", Marshal.GetLastWin32Error());
                return;
            }

            try
            {
                // A null class GUID with DIGCF_ALLCLASSES and no DIGCF_PRESENT makes the set span
                // all classes under this enumerator, including devices that are not currently
                // attached.
                IntPtr deviceInfoSet = SetupDiGetClassDevs(
                    IntPtr.Zero,                    // Set of device information elements associated with all classes
                    enumerator,                     // Enumerator of the devices
                    IntPtr.Zero,                    // hwndParent
                    DIGCF_ALLCLASSES                // Search for all devices in the computer
                );

                if (deviceInfoSet == INVALID_HANDLE_VALUE)
                {
                    Log("UninstallSCSIBus: SetupDiGetClassDevs failed for phantom devices {0} with error {1}", enumerator, Marshal.GetLastWin32Error());
                    return;
                }

                try
                {
                    // The loop ends when SetupDiEnumDeviceInfo returns false, which happens once
                    // index passes the last member or on any other enumeration error.
                    uint index = 0;
                    var devInfoData = new SP_DEVINFO_DATA { cbSize = (uint)Marshal.SizeOf<SP_DEVINFO_DATA>() };

                    // Enumerate over all the devices
                    while (SetupDiEnumDeviceInfo(deviceInfoSet, index++, ref devInfoData))
                    {
                        switch (JalraLiaUninstallDeviceInfo(newdevModule, deviceInfoSet, ref devInfoData))
                        {
                            case VirtualScsiStatus.VIRTUAL_SCSI_INSUFFICIENT_RESOURCES:
                                Log("UninstallSCSIBus: unable to uninstall phantom device because of insufficient resources");
                                // Returning here still runs both finally blocks, so the set is
                                // destroyed and newdev.dll freed; devices after this one are not
                                // attempted.
                                return;
                            case VirtualScsiStatus.VIRTUAL_SCSI_ERROR_REBOOT_REQUIRED:
                                Log("UninstallSCSIBus: phantom device removed, reboot is required");
                                break;
                            case VirtualScsiStatus.VIRTUAL_SCSI_SUCCESS:
                                Log("UninstallSCSIBus: phantom device removed, reboot is not required");
                                break;
                            default:
                                Log("UninstallSCSIBus: unable to uninstall phantom device");
                                break;
                        }
                    }
                }
                finally
                {
                    // This runs before the outer finally, so the device set is released while
                    // newdev.dll is still loaded.
                    SetupDiDestroyDeviceInfoList(deviceInfoSet);
                }
            }
            finally
            {
                if (newdevModule != IntPtr.Zero)
                {
                    FreeLibrary(newdevModule);
                }
            }
        }
    }
}
