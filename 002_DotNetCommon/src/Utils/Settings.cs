using System;
using Microsoft.Win32;
using DotNetCommon.Enums;
using JalraLia.NET.Common.Utils;

namespace DotNetCommon.Utils
{
    /// <summary>
    /// The program's settings in the registry. The instance (BaseApp.settings) takes the value name
    /// first; the static members take the namespace first, as RegistryHelper does.
    /// </summary>
    public class Settings
    {
        public int GetInt(string name, string nameSpace, int defValue)
        {
            return RegistryHelper.GetValue(nameSpace, name, defValue);
        }

        public void SetInt(string name, string nameSpace, int value)
        {
            RegistryHelper.SetValue(nameSpace, name, value);
        }

        public int GetIntGlobal(string name, string nameSpace, int defValue)
        {
            // Machine-wide values live under the same program key in HKLM.
            var view = Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32;
            using (var hKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
            using (var key = hKey.OpenSubKey(RegistryHelper.strProgramKey + nameSpace))
                return key == null ? defValue : Convert.ToInt32(key.GetValue(name, defValue));
        }

        public string GetString(string name, string nameSpace, string defValue)
        {
            return RegistryHelper.GetString(nameSpace, name, defValue);
        }

        public void SetString(string name, string nameSpace, string value)
        {
            RegistryHelper.SetString(nameSpace, name, value);
        }

        public static int GetValue(string nameSpace, string name, int defValue)
        {
            return RegistryHelper.GetValue(nameSpace, name, defValue);
        }

        public static void SetValue(string nameSpace, string name, int value)
        {
            RegistryHelper.SetValue(nameSpace, name, value);
        }

        public static string ImagesCustomFolder
        {
            get { return GetCustomFolder(CustomFolder.Images); }
        }

        public static string TCCustomFolder
        {
            get { return GetCustomFolder(CustomFolder.TC); }
        }

        /// <summary>
        /// The folder the user chose for new files of this kind, else My Documents; always ends
        /// with a backslash so a file name can be appended.
        /// </summary>
        private static string GetCustomFolder(CustomFolder folder)
        {
            var path = RegistryHelper.GetString(RegistryHelper.CONFIG_NAMESPACE, folder + "CustomFolder",
                Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));
            return path.EndsWith("\\") ? path : path + "\\";
        }
    }
}
