/*
 * Reads and writes settings under a per-user key (HKEY_CURRENT_USER plus strProgramKey) or, for
 * calls passing isGlobal, the same path under HKEY_LOCAL_MACHINE opened in the registry view that
 * matches the OS bitness. NameSpace is appended to that path as a subkey path, and most methods
 * first call CheckRegKeyIsInited, which throws when strRegKey is blank. Per-user reads go through
 * Registry.GetValue with the full root-prefixed path and fall back to the caller's default;
 * per-user writes go through Registry.SetValue, which creates missing keys. The delete methods
 * swallow every exception, so they act as no-ops on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace JalraLia.NET.Common.Utils
{
    public class RegistryHelper
    {
        public const string GUI_NAMESPACE = "GuiNamespace";
        public const string CONFIG_NAMESPACE = "Config";
        public const string ANALYTICS_NAMESPACE = "Analytics";
        public const string NETWORK_CONFIG_NAMESPACE = "NetworkConfig";
        public const string VIEW_NAMESPACE = "View";


        public const string SKIP_VERSION = "SkipVersion";
        public const string IMPORT_PARAM = "ImportParam";
        public const string LANGUAGE = "Language";
        public const string NETWORK_DEVICE_COUNT = "NetworkDevCount";
        public const string SCROLL_STATE = "DeviceScrollState";

        public const string FAVORITES_COUNT = "FavCount";

        public const string COMMANDLINE_NAMESPACE = "CommandLine";

        public const string PROFILES_APPLIED_FOR_CONNECTED = "ProfilesAppliedForConnected";
        public const string DISABLE_GAMEPAD_FOR_VIRTUAL_GAMEPAD_MAPPING = "HideDeviceWhenVirtualControllerAdded";

        public const string USE_TURBO_FOR_CONTROLLER_BUTTON = "UseTurboForControllerButton";
        public const string TRYAPPLYLOCKEDTRIAL = "TryApplyLockedTrialResult";
        public const string REG_UNMAP_KEYBOARD_BUTTON = "UnmapForKeyboardMapping";
        public const string CONN_FAILED_FOR = "ConnFailedFor";

        public const string WIZARDS_PROFILE= "WizardProfile";
        public const string REG_UNMAP_TOUCHPAD = "UnmapTouchpad";
        public const string INPUT_DEVICES_PREFERENCE = "InputDevices";

        /// <summary>
        /// Ends with a backslash, so NameSpace is appended directly; an empty NameSpace addresses
        /// the program key itself.
        /// </summary>
        public static string strProgramKey = "Software\\JalraLia\\DAEMON Tools Ultra\\";
        /// <summary>
        /// Built once from strProgramKey when the type initializes, because the initializers run in
        /// textual order. Reassigning strProgramKey later does not update it, so the per-user
        /// GetValue and SetValue calls would keep the old path while the methods that use
        /// strProgramKey directly would move.
        /// </summary>
        public static string strRegKey = "HKEY_CURRENT_USER\\" + strProgramKey;
        public static string CONFIRMATION_REG_PATH = "Config\\Confirmations";
        public static string ACTIVATORS_NAMESPACE = "Config\\Activators";
        public static string OVERLAY_NAMESPACE = "Overlay";
        public static string UDP_NAMESPACE = "Config\\UDP";

        #region Public methods

        /// <summary>
        /// Get generic string value from specific place in the registry
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="defValue"></param>
        /// <returns>Found value or default value</returns>
        public static string GetString(string NameSpace, string Name, string defValue, bool isGlobal = false)
        {
            CheckRegKeyIsInited();

            if (isGlobal)
            {
                RegistryKey hKey;
                // Picking Registry64 on a 64-bit OS makes a 32-bit process read the native hive
                // instead of the redirected 32-bit view.
                if (Environment.Is64BitOperatingSystem)
                    hKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                else
                    hKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);

                using (hKey)
                {
                    RegistryKey regkey;
                    if (string.IsNullOrEmpty(NameSpace))
                        regkey = hKey.OpenSubKey(strProgramKey, false);
                    else
                        regkey = hKey.OpenSubKey(strProgramKey + NameSpace, false);

                    // OpenSubKey returns null for a missing key, which is reported as the default
                    // instead of an error.
                    if (regkey == null)
                        return defValue;

                    using (regkey)
                        return (string)regkey.GetValue(Name) ?? defValue;
                }
            }

            // Registry.GetValue returns null when the key is missing and defValue only when the
            // value is missing, so the ?? covers the missing-key case.
            return (string)Registry.GetValue(strRegKey + NameSpace, Name, defValue) ?? defValue;
        }

        /// <summary>
        /// Set string value to registry.
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="Value"></param>

        public static void SetString(string NameSpace, string Name, string Value, bool isGlobal = false)
        {
            CheckRegKeyIsInited();

            if (isGlobal)
            {
                RegistryKey hKey;
                if (Environment.Is64BitOperatingSystem)
                    hKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                else
                    hKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);

                using (hKey)
                {
                    RegistryKey regkey;
                    if (string.IsNullOrEmpty(NameSpace))
                        regkey = hKey.CreateSubKey(strProgramKey);
                    else
                        regkey = hKey.CreateSubKey(strProgramKey + NameSpace);
                    // CreateSubKey opens the machine key for writing, creating it when absent, as the
                    // per-user branch below does. Writing the machine hive needs rights to it, or it
                    // throws.
                    if (regkey != null)
                        using (regkey)
                            regkey.SetValue(Name, Value);
                }

                return;
            }
            // A string argument is written as REG_SZ, and Registry.SetValue creates the key path
            // when it is absent.
            Registry.SetValue(strRegKey + NameSpace, Name, Value);
        }

        /// <summary>
        /// Get generic bool value.
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="defValue"></param>
        /// <returns>Found value or default value.</returns>
        public static bool GetBool(string NameSpace, string Name, bool defValue, bool isGlobal = false)
        {
            CheckRegKeyIsInited();

            if (isGlobal)
            {
                RegistryKey hKey;
                if (Environment.Is64BitOperatingSystem)
                    hKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                else
                    hKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);

                using (hKey)
                {
                    RegistryKey regkey;
                    if (string.IsNullOrEmpty(NameSpace))
                        regkey = hKey.OpenSubKey(strProgramKey, false);
                    else
                        regkey = hKey.OpenSubKey(strProgramKey + NameSpace, false);
                    if (regkey == null)
                        return defValue;
                    using (regkey)
                    {
                        // Convert.ToBoolean maps a DWORD of 0 to false and any other number to
                        // true, and parses the strings "True" and "False"; a string such as "1"
                        // throws FormatException.
                        object value = regkey.GetValue(Name);
                        if (value != null)
                            return Convert.ToBoolean(value);
                        return defValue;
                    }
                }
            }
            // When the value is missing, the boxed defValue comes back and is converted back
            // unchanged; when the key is missing, null comes back and the default is returned.
            object val = Registry.GetValue(strRegKey + NameSpace, Name, defValue);
            if (val != null)
                return Convert.ToBoolean(val);
            return defValue;
        }

        /// <summary>
        /// Get generic int value
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="defValue"></param>
        /// <returns>Found value or default value.</returns>
        public static int GetValue(string NameSpace, string Name, int defValue)
        {
            CheckRegKeyIsInited();

            // The unboxing cast needs a DWORD; a QWORD or string value throws
            // InvalidCastException. Unlike GetString and GetBool, this overload has no
            // HKEY_LOCAL_MACHINE path.
            object val = Registry.GetValue(strRegKey + NameSpace, Name, defValue);
            if (val != null)
                return (int)val;
            return defValue;
        }

        public static long GetValue(string NameSpace, string Name, long defValue)
        {
            CheckRegKeyIsInited();

            // Needs a QWORD, as written by SetValue(long): a DWORD stays a boxed int and the
            // (long) unboxing throws. A missing value returns the boxed long default, which casts
            // without error.
            object val = Registry.GetValue(strRegKey + NameSpace, Name, defValue);
            if (val != null)
                return (long)val;
            return defValue;
        }

        /// <summary>
        /// Set generic int value.
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="Value"></param>
        public static void SetValue(string NameSpace, string Name, int Value, bool isGlobal = false)
        {
            CheckRegKeyIsInited();

            if (isGlobal)
            {
                RegistryKey hKey;
                if (Environment.Is64BitOperatingSystem)
                    hKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                else
                    hKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);

                using (hKey)
                {
                    RegistryKey regkey;
                    if (string.IsNullOrEmpty(NameSpace))
                        regkey = hKey.CreateSubKey(strProgramKey);
                    else
                        regkey = hKey.CreateSubKey(strProgramKey + NameSpace);
                    if (regkey != null)
                        using (regkey)
                            regkey.SetValue(Name, Value);
                }

                return;
            }

            // An int is written as a DWORD, which GetValue(int) and GetBool both read back.
            Registry.SetValue(strRegKey + NameSpace, Name, Value);
        }

        public static void SetValue(string NameSpace, string Name, long Value)
        {
            CheckRegKeyIsInited();

            // The kind is set to QWord explicitly so the value reads back as a long in
            // GetValue(long).
            Registry.SetValue(strRegKey + NameSpace, Name, Value, RegistryValueKind.QWord);
        }

        /// <summary>
        /// Set generic bool value.
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="Value"></param>
        public static void SetValue(string NameSpace, string Name, bool Value)
        {
            // Stored as a DWORD of 0 or 1 through the int overload, so GetBool reads it back as
            // false or true.
            SetValue(NameSpace, Name, Convert.ToInt32(Value));
        }

        public static bool ValueExists(string NameSpace, string Name)
        {
            // Passing null as the default makes a missing value and a missing key both give null,
            // and so false.
            return Registry.GetValue(strRegKey + NameSpace, Name, null) != null;
        }

        public static void SetValue(string NameSpace, string Name, uint Value)
        {
            // Outside a checked context values above int.MaxValue wrap, so 4294967295 is stored as
            // the DWORD -1, which GetValue(int) returns as -1.
            SetValue(NameSpace, Name, (int)Value);
        }

        /// <summary>
        /// Indicate that key is exists or not.
        /// </summary>
        /// <param name="key"></param>
        /// <returns>True if key is exists.</returns>
        public static bool KeyExists(string NameSpace, string key)
        {
            // key is a subkey of NameSpace, so this looks for strProgramKey + NameSpace + "\" +
            // key in the per-user hive.
            using (RegistryKey regkey = Registry.CurrentUser.OpenSubKey(strProgramKey + NameSpace + "\\" + key))
                return (regkey != null);
        }

        public static void CreateKey(string NameSpace, string key, bool volatileFlag = false)
        {
            // The program key is opened writable; if it does not exist yet, regkey is null and
            // nothing is created.
            using (RegistryKey regkey = Registry.CurrentUser.OpenSubKey(strProgramKey, true))
            {
                if (volatileFlag)
                {
                    if (regkey != null)
                        regkey.CreateSubKey(NameSpace + "\\" + key, true, RegistryOptions.Volatile)?.Dispose();
                }
                else
                    regkey?.CreateSubKey(NameSpace + "\\" + key)?.Dispose();
            }
        }


        public static void DeleteKey(string key)
        {
            CheckRegKeyIsInited();
            try
            {
                // Deletes the key and all of its subkeys. A missing key makes DeleteSubKeyTree
                // throw, and that is swallowed along with access errors.
                Registry.CurrentUser.DeleteSubKeyTree(strProgramKey + "\\" + key);
            }
            catch (Exception)
            {
            }
        }

        public static void DeleteValue(string NameSpace, string Name)
        {
            CheckRegKeyIsInited();

            try
            {
                // When the key is missing, regkey is null and the call throws; a missing value
                // throws too. Both are swallowed, so deleting something absent does nothing.
                using (RegistryKey regkey = Registry.CurrentUser.OpenSubKey(strProgramKey + NameSpace, true))
                    regkey.DeleteValue(Name);
            }
            catch (Exception)
            {
            }
        }

        public static void DeleteGlobalRebootFlag(string strPath)
        {
            CheckRegKeyIsInited();
            try
            {
                RegistryKey hKey;
                if (Environment.Is64BitOperatingSystem)
                    hKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                else
                    hKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);

                // strPath is taken from the root of HKEY_LOCAL_MACHINE, not from strProgramKey. A
                // missing key skips the delete through ?., and a missing value or lack of write
                // access throws and is swallowed.
                hKey.OpenSubKey(strPath, true)?.DeleteValue("r");
            }
            catch (Exception)
            {
            }
        }

        public static bool GetWinDefenderControlledForlder()
        {
            try
            {
                RegistryKey hKey;
                if (Environment.Is64BitOperatingSystem)
                    hKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                else
                    hKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);

                using (hKey)
                using (RegistryKey regkey = hKey.OpenSubKey(
                    "SOFTWARE\\Microsoft\\Windows Defender\\Windows Defender Exploit Guard\\Controlled Folder Access",
                    false))
                    return Convert.ToBoolean(regkey.GetValue("EnableControlledFolderAccess", 0));
            }
            catch (Exception)
            {
            }

            return false;
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Only strRegKey is checked; since it has an initializer, this throws only after a caller
        /// sets it to blank.
        /// </summary>
        private static void CheckRegKeyIsInited()
        {
            if (string.IsNullOrWhiteSpace(strRegKey))
                throw new ArgumentException(
                    "Should init strRegKey in RegistryHelper to work with register, please contact developers. It should be inited somewhere in App.OnStartup");
        }
        #endregion

        public static List<string> GetRegistrySubKeys(string nameSpace)
        {
            // Lists only the immediate subkey names, and returns an empty list when the namespace
            // key does not exist in the per-user hive.
            using (var regkey = Registry.CurrentUser.OpenSubKey(strProgramKey + nameSpace))
            {
                if (regkey == null)
                    return new List<string>();

                var names = regkey.GetSubKeyNames();
                regkey.Close();

                return names.ToList();
            }
        }

    }
}
