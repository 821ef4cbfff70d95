/*
 * Switches Explorer file associations for a fixed set of extensions between one shared ProgID and
 * whatever each extension pointed to before. Enabling first makes sure the ProgID exists, then
 * clears another application's per-user Explorer override. If the extension is not yet ours, it
 * saves the current ProgID through RegistryHelper and points the extension's HKEY_CLASSES_ROOT
 * default value at ours. Disabling clears our per-user override and writes back the saved ProgID.
 * The static install path and description are read only when the ProgID is first filled in, which
 * happens only while its description is empty. The 7z and iso types each bring a companion
 * extension along.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using JalraLia.NET.Common.Utils;

namespace FileAssociation
{
    /// <summary> Helper for modification of Explorer File Associations </summary>
    public static class FileAssociationManager
    {
        /// <summary> Is specified type of file associated with DT </summary>
        public static bool IsFileTypeAssociated(SupportedFileType fileType)
        {
            // True when the per-user Explorer choice names our ProgID, or when HKEY_CLASSES_ROOT
            // points at it and no other per-user choice overrides it. Even this query can write to
            // the registry, because IsOurFileAssociation creates a missing extension key.
            return IsExplorerUserChoice(fileType, true) || (IsOurFileAssociation(fileType) && !IsExplorerUserChoice(fileType, false));
        }

        /// <summary> Create and set new file association </summary>
        /// <param name="fileType"> File type for association </param>
        public static bool SetNewFileAssociation(SupportedFileType fileType)
        {
            //init common prog id: key description and icons
            if (!InitAndCheckFileAssociationProgID()) return false;

            //need to set for both related extensions
            if (fileType == SupportedFileType.sft7Z)
                SetNewFileAssociation(SupportedFileType.sft7Z001);
            // As with 7z and 001 above, iso also enables wv. Each companion recurses only once,
            // since neither 001 nor wv triggers another call, and the companion's result is
            // ignored.
            if (fileType == SupportedFileType.sftISO)
                SetNewFileAssociation(SupportedFileType.sftISOWV);

            //remove overriding explorer user choice
            if (IsExplorerUserChoice(fileType, false))
                RemoveExplorerUserChoice(fileType);
            //if association does not exist, save the old one and assoc ext and progID
            if (!IsOurFileAssociation(fileType))
            {
                // The prior ProgID is saved before being overwritten so SetOldFileAssociation can
                // restore it. If saving fails, the association is left untouched.
                if (!SaveOldFileAssociation(fileType)) return false;
                return SetFileAssociation(fileType, FILE_ASSOCIATION_PROG_ID);
            }

            // Reaching here means the extension already pointed at our ProgID, so false means
            // nothing changed rather than that association failed.
            return false;
        }

        /// <summary> Remove file association for specified file type </summary>
        public static bool SetOldFileAssociation(SupportedFileType fileType)
        {
            //need to remove for both related extensions
            if (fileType == SupportedFileType.sft7Z)
                SetOldFileAssociation(SupportedFileType.sft7Z001);
            if (fileType == SupportedFileType.sftISO)
                SetOldFileAssociation(SupportedFileType.sftISOWV);

            //remove overriding explorer user choice
            if (IsExplorerUserChoice(fileType, true))
                RemoveExplorerUserChoice(fileType);
            // If the extension does not point at our ProgID there is nothing to restore; only the
            // saving flag is written, as 0.
            if (!IsOurFileAssociation(fileType))
            {
                RegistryHelper.SetValue(SupportedFileExt[fileType], FILE_ASSOCIATION_SAVING_CONFIG, 0, true);
                return false;
            }

            // The flag is written before the restore, so it is recorded even if the restore below
            // fails. It is the FILE_ASSOCIATION_SAVING_CONFIG value under the extension's key that
            // IsSavedDTAssoc reads.
            RegistryHelper.SetValue(SupportedFileExt[fileType], FILE_ASSOCIATION_SAVING_CONFIG, 1, true);

            var extKey = '.' + SupportedFileExt[fileType];
            var fileSaveConfKey = FILE_ASSOCIATION_SAVING_CONFIG + "\\" + extKey;
            // The ProgID saved by SaveOldFileAssociation lives under the key "Type", in a value
            // named like "FileTypesSave\.iso". A missing entry yields "", and SetFileAssociation then
            // deletes the extension key.
            var progId = RegistryHelper.GetString("Type", fileSaveConfKey, "", true);
            return SetFileAssociation(fileType, progId);
        }

        //convert enum to ext string
        public static bool ToString(SupportedFileType fileType, out string outString)
        {
            // Gives the extension without its leading dot, so sftISO gives "iso". A type missing
            // from the map yields false and an empty string.
            outString = string.Empty;
            if (SupportedFileExt.TryGetValue(fileType, out string ext))
            {
                outString = ext;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Reverse of ToString. The match ignores case but expects no dot, so "ISO" gives sftISO
        /// while ".iso" gives false, and a null argument throws from ToLower. On a miss,
        /// TryGetValue overwrites the preset with the enum's default value.
        /// </summary>
        public static bool ToFileType(string imageExt, out SupportedFileType outFileType)
        {
            outFileType = SupportedFileType.sftMDS;
            return FileExtStrToEnum.TryGetValue(imageExt.ToLower(), out outFileType);
        }

        /// <summary>
        /// Appends a trailing backslash, turning "D:\Tools" into "D:\Tools\", so the icon and
        /// command strings can be built by plain concatenation. A null path throws.
        /// </summary>
        public static void SetInstallPath(string path)
        {
            _installPath = path;
            if (!_installPath.EndsWith("\\"))
                _installPath += '\\';
        }

        /// <summary>
        /// Read only when InitAndCheckFileAssociationProgID first fills in the ProgID.
        /// </summary>
        public static void SetFileDescriptionString(string description)
        {
            _descriptionString = description;
        }

        /// <summary> Determine, should be enabled association or not </summary>
        public static void SwitchFileAssociation(SupportedFileType fileType, bool enable)
        {
            if (enable)
                SetNewFileAssociation(fileType);
            else
                SetOldFileAssociation(fileType);
        }

        /// <summary>
        /// Lowercases the extension (given without a dot) and reads the saving flag through
        /// RegistryHelper. The fallback is false for zip, rar, 7z, 001 and wim and true for every
        /// other extension.
        /// </summary>
        public static bool IsSavedDTAssoc(string ext)
        {
            ext = ext.ToLower();

            var defaultEnabled = ext != "zip" && ext != "rar" && ext != "7z" && ext != "001" && ext != "wim";
            return RegistryHelper.GetBool(ext, FILE_ASSOCIATION_SAVING_CONFIG, defaultEnabled, true);
        }

        #region registry functions
        /// <summary>
        /// Reads the per-user Explorer override for the extension. With ourApplication true it
        /// reports whether our ProgID is chosen; with false, whether some other non-empty ProgID
        /// is, or, before Vista, an Application value. A UserChoice Progid, when present, decides
        /// the answer over the OpenWithProgids check. Registry exceptions yield false, but the
        /// dictionary lookup sits outside the try, so an unmapped type throws KeyNotFoundException.
        /// </summary>
        private static bool IsExplorerUserChoice(SupportedFileType fileType, bool ourApplication)
        {
            // EXPLORER_FILE_EXT_KEY ends in a dot, so "iso" becomes ...\FileExts\.iso.
            var extKey = EXPLORER_FILE_EXT_KEY + SupportedFileExt[fileType];
            bool isUserChoice = false;
            try
            {
                using (var explorerKey = Registry.CurrentUser.OpenSubKey(extKey))
                {
                    //check explorer progId explicitly in WOW HKCU\Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\.ext\OpenWithProgids
                    //on Windows Vista and later
                    if (IsWindowsVistaOrLater())
                    {
                        var openWithWowKey = extKey + "\\OpenWithProgids";
                        using (var openWithKey = Registry.CurrentUser.OpenSubKey(openWithWowKey))
                        {
                            //if set in table then means associated user explorer choice is our application
                            if (openWithKey?.GetValue(FILE_ASSOCIATION_PROG_ID) != null)
                            {
                                isUserChoice = true;
                            }
                        }
                        // On Vista and later the choice is read from the UserChoice subkey; on
                        // earlier systems it is read from the FileExts key itself.
                        extKey += "\\UserChoice";
                    }
                    using (var choiceKey = Registry.CurrentUser.OpenSubKey(extKey))
                    {
                        if (choiceKey != null)
                        {
                            //get progID like FileZilla.FTPConfig
                            var progIdValue = choiceKey.GetValue("Progid")?.ToString();
                            if (progIdValue != null)
                            {
                                // Worked case: a Progid of "SomeApp.File" gives false when
                                // ourApplication is true and true when it is false. An empty
                                // Progid gives false either way.
                                isUserChoice = (progIdValue == FILE_ASSOCIATION_PROG_ID);
                                if (!ourApplication)
                                    isUserChoice = (!string.IsNullOrEmpty(progIdValue) && progIdValue != FILE_ASSOCIATION_PROG_ID);
                            }
                            //else check Application - that parameter is not supported from Vista and Higher
                            else if (!IsWindowsVistaOrLater() && !ourApplication && choiceKey.GetValue("Application") != null)
                            {
                                isUserChoice = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
            return isUserChoice;
        }

        /// <summary>
        /// Compares the extension's HKEY_CLASSES_ROOT default value with our ProgID. A missing key
        /// is created empty and false returned, and any exception, including a denied write-open,
        /// also gives false.
        /// </summary>
        private static bool IsOurFileAssociation(SupportedFileType fileType)
        {
            var extKey = '.' + SupportedFileExt[fileType];
            try
            {
                using (var extensionKey = Registry.ClassesRoot.OpenSubKey(extKey, true))
                {
                    //if does not exist create new extension key
                    if (extensionKey == null)
                    {
                        Registry.ClassesRoot.CreateSubKey(extKey)?.Dispose();
                        return false;
                    }
                    else
                    {
                        return extensionKey.GetValue("")?.ToString() == FILE_ASSOCIATION_PROG_ID;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Clears the per-user override so the HKEY_CLASSES_ROOT association takes effect. On Vista
        /// and later the whole UserChoice subkey is deleted, plus only our entry in
        /// OpenWithProgids; before Vista the Progid and Application values are deleted. Missing
        /// keys and values are tolerated, and any exception is swallowed.
        /// </summary>
        private static void RemoveExplorerUserChoice(SupportedFileType fileType)
        {
            var extKey = EXPLORER_FILE_EXT_KEY + SupportedFileExt[fileType];
            try
            {
                using (var explorerKey = Registry.CurrentUser.OpenSubKey(extKey, true))
                {
                    if (explorerKey == null)
                    {
                        return;
                    }
                    if (IsWindowsVistaOrLater())//we have to remove UserChoice key from registry and delete entry from OpenWithProgids group
                    {
                        explorerKey.DeleteSubKey("UserChoice", false);

                        var openWithWowKey = extKey + "\\OpenWithProgids";
                        using (var openWithKey = Registry.CurrentUser.OpenSubKey(openWithWowKey, true))
                        {
                            //remove entry in WOW HKCU\Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\.ext\OpenWithProgids
                            openWithKey?.DeleteValue(FILE_ASSOCIATION_PROG_ID, false);
                        }
                    }
                    else//windows XP just remove Progid and Application keys
                    {
                        explorerKey.DeleteValue("Progid", false);
                        explorerKey.DeleteValue("Application", false);
                    }
                }
            }
            catch
            {
                //ignored
            }
        }

        /// <summary>
        /// Makes sure the shared ProgID key exists and returns false only when the registry throws.
        /// Once the description is non-empty, the icon and command are never rewritten, so a later
        /// install-path change does not reach them.
        /// </summary>
        private static bool InitAndCheckFileAssociationProgID()
        {
            try
            {
                using (var progIdKey = Registry.ClassesRoot.OpenSubKey(FILE_ASSOCIATION_PROG_ID, true) ?? Registry.ClassesRoot.CreateSubKey(FILE_ASSOCIATION_PROG_ID))
                {
                    if (progIdKey.GetValue("") == null || string.IsNullOrEmpty(progIdKey.GetValue("")?.ToString()))
                    {
                        //set file description string
                        progIdKey.SetValue("", _descriptionString, RegistryValueKind.String);
                        //set icon path
                        using (var iconKey = progIdKey.CreateSubKey("DefaultIcon"))
                        {
                            var iconValue = _installPath + FILE_ASSOCIATION_ICON_PATH;
                            iconKey.SetValue("", iconValue, RegistryValueKind.String);
                        }
                        //set default open command
                        using (var commandKey = progIdKey.CreateSubKey(@"shell\open\command"))
                        {
                            // The command constant already carries the closing quote after the
                            // executable name. The leading quote added here therefore makes a
                            // fully quoted path, followed by -shellmount and "%1" for the file
                            // Explorer passes.
                            var commandValue = "\"" + _installPath + FILE_ASSOCIATION_COMMAND_OPEN;

                            commandKey.SetValue("", commandValue, RegistryValueKind.String);
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Stores the extension's current default ProgID, or "" when it has none, creating the
        /// extension key if it is missing. A later restore of "" then removes the extension key
        /// instead of writing an empty association.
        /// </summary>
        private static bool SaveOldFileAssociation(SupportedFileType fileType)
        {
            var extKey = '.' + SupportedFileExt[fileType];

            try
            {
                using (var extensionKey = Registry.ClassesRoot.OpenSubKey(extKey, true) ?? Registry.ClassesRoot.CreateSubKey(extKey))
                {
                    var progId = extensionKey.GetValue("")?.ToString() ?? "";
                    var fileSaveConfKey = FILE_ASSOCIATION_SAVING_CONFIG + "\\" + extKey;
                    RegistryHelper.SetString("Type", fileSaveConfKey, progId, true);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes progId as the extension's default value. An empty progId instead deletes the
        /// value and then the key. DeleteSubKey throws InvalidOperationException when the key still
        /// has subkeys, and the catch turns that into false after the value is already gone.
        /// </summary>
        private static bool SetFileAssociation(SupportedFileType fileType, string progId)
        {
            var extKey = '.' + SupportedFileExt[fileType];

            try
            {
                using (var extensionKey = Registry.ClassesRoot.OpenSubKey(extKey, true) ?? Registry.ClassesRoot.CreateSubKey(extKey))
                {
                    if (string.IsNullOrEmpty(progId))
                    {
                        extensionKey.DeleteValue("", false);
                        Registry.ClassesRoot.DeleteSubKey(extKey, false);
                    }
                    else
                    {
                        extensionKey.SetValue("", progId, RegistryValueKind.String);
                    }
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Utils
        private static bool IsWindowsVistaOrLater()
        {
            return Environment.OSVersion.Version.Major >= 6;
        }
        #endregion

        #region Properties and constants
        /// <summary>
        /// Both stay empty until their setters run. With an empty install path, the icon and
        /// command hold only bare file names.
        /// </summary>
        private static string _installPath = string.Empty;
        private static string _descriptionString = string.Empty;

        /// <summary>
        /// Name of the per-extension flag and the root of the saved-ProgID keys.
        /// SaveOldFileAssociation and SetOldFileAssociation both build "FileTypesSave\.ext" from
        /// it.
        /// </summary>
        private const string FILE_ASSOCIATION_SAVING_CONFIG = "FileTypesSave";
        private const string EXPLORER_FILE_EXT_KEY = @"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\.";
        /// <summary>
        /// The shared ProgID that extensions point to. It is also the value name that is looked for
        /// and removed under OpenWithProgids.
        /// </summary>
        private const string FILE_ASSOCIATION_PROG_ID = "DAEMON.Tools.Ultra";
        private const string FILE_ASSOCIATION_ICON_PATH = "DTUltra.exe,0";
        private const string FILE_ASSOCIATION_COMMAND_OPEN = "DTAgent.exe\" -shellmount \"%1\"";

        /// <summary> Map for supported file types and their extensions</summary>
        private static readonly Dictionary<SupportedFileType, string> SupportedFileExt = new Dictionary<SupportedFileType, string>
        {
            { SupportedFileType.sftMDS, "mds" },
            { SupportedFileType.sftMDF, "mdf" },
            { SupportedFileType.sftMDX, "mdx" },
            { SupportedFileType.sftISO, "iso" },
            { SupportedFileType.sftISOWV, "wv" },
            { SupportedFileType.sftIMG, "img" },
            { SupportedFileType.sftISZ, "isz" },
            { SupportedFileType.sftB5T, "b5t" },
            { SupportedFileType.sftB6T, "b6t" },
            { SupportedFileType.sftBWT, "bwt" },
            { SupportedFileType.sftCCD, "ccd" },
            { SupportedFileType.sftCDI, "cdi" },
            { SupportedFileType.sftCUE, "cue" },
            { SupportedFileType.sftNRG, "nrg" },
            { SupportedFileType.sftVHD, "vhd" },
            { SupportedFileType.sftTC, "tc" },
            { SupportedFileType.sftHC, "hc" },
            { SupportedFileType.sftVMDK, "vmdk" },
            { SupportedFileType.sftiSCSI, "iscsi" },
            { SupportedFileType.sftZIP, "zip" },
            { SupportedFileType.sftVDI, "vdi" },
            { SupportedFileType.sftRAR, "rar" },
            { SupportedFileType.sft7Z, "7z" },
            { SupportedFileType.sft7Z001, "001" },
            { SupportedFileType.sftWIM, "wim" },
            { SupportedFileType.sftDAA, "daa" },
            { SupportedFileType.sftBIN, "bin" },
            { SupportedFileType.sftUIF, "uif" }
        };

        /// <summary> Map for supported file types and their extensions(reversed) </summary>
        private static readonly Dictionary<string, SupportedFileType> FileExtStrToEnum = new Dictionary<string, SupportedFileType>
        {
            { "mds", SupportedFileType.sftMDS },
            { "mdf", SupportedFileType.sftMDF },
            { "mdx", SupportedFileType.sftMDX },
            { "iso", SupportedFileType.sftISO },
            { "wv", SupportedFileType.sftISOWV },
            { "img", SupportedFileType.sftIMG },
            { "isz", SupportedFileType.sftISZ },
            { "b5t", SupportedFileType.sftB5T },
            { "b6t", SupportedFileType.sftB6T },
            { "bwt", SupportedFileType.sftBWT },
            { "ccd", SupportedFileType.sftCCD },
            { "cdi", SupportedFileType.sftCDI },
            { "cue", SupportedFileType.sftCUE },
            { "nrg", SupportedFileType.sftNRG },
            { "vhd", SupportedFileType.sftVHD },
            { "tc", SupportedFileType.sftTC },
            { "hc", SupportedFileType.sftHC },
            { "vmdk", SupportedFileType.sftVMDK },
            { "iscsi", SupportedFileType.sftiSCSI },
            { "zip", SupportedFileType.sftZIP },
            { "vdi", SupportedFileType.sftVDI },
            { "rar", SupportedFileType.sftRAR },
            { "7z", SupportedFileType.sft7Z },
            { "001", SupportedFileType.sft7Z001 },
            { "wim", SupportedFileType.sftWIM },
            { "daa", SupportedFileType.sftDAA },
            { "bin", SupportedFileType.sftBIN },
            { "uif", SupportedFileType.sftUIF }
        };

        #endregion
    }
}
