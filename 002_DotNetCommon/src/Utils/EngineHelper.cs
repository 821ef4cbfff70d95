using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using DotNetCommon.ViewModel.Wizards.Base;
using EngineLib;
using JalraLia.NET.Common.Utils;
using Microsoft.Win32;

namespace DotNetCommon.Utils
{
    /// <summary>
    /// Helpers around the engine: the engine object itself, disc and image kinds, image file masks
    /// and file names that do not overwrite an existing file.
    /// </summary>
    public static class EngineHelper
    {
        /// <summary>
        /// Read image formats by group; the first of each is the one offered by default.
        /// </summary>
        private static readonly string[] DiscImageExtensions = { "mds", "mdf", "mdx", "iso", "isz", "b5t", "b6t", "bwt", "ccd", "cdi", "bin", "cue", "ape", "flac", "nrg", "pdi", "img" };
        private static readonly string[] AudioImageExtensions = { "ape", "flac", "cue", "wv" };
        private static readonly string[] DtImageExtensions = { "mds", "mdf", "mdx" };
        private static readonly string[] HddImageExtensions = { "vhd", "vmdk", "vdi", "tc" };
        private static readonly string[] BootableImageExtensions = { "iso", "ima", "img", "bin" };

        public static IEngine DaemonEngine
        {
            get { return BaseApp.daemonEngine; }
        }

        /// <summary>
        /// Creates the object whose type the named setting gives: an assembly-qualified .NET type
        /// or a COM ProgID.
        /// </summary>
        public static object CreateFromSetting(string settingName)
        {
            var typeName = ConfigurationManager.AppSettings[settingName];
            var type = Type.GetType(typeName, false) ?? Type.GetTypeFromProgID(typeName, true);
            return Activator.CreateInstance(type);
        }

        public static bool IsRWDisc(DiskType diskType)
        {
            return diskType == DiskType.dtCD_RW || diskType == DiskType.dtDVD_RW || diskType == DiskType.dtDVDpRW
                   || diskType == DiskType.dtDVD_RAM || diskType == DiskType.dtBD_RE;
        }

        /// <summary>
        /// A CD whose media carries audio.
        /// </summary>
        public static bool IsAudioCD(IDeviceInfo deviceInfo)
        {
            if (deviceInfo == null || deviceInfo.GetDiskIsCD() != 1 || deviceInfo.GetDiskType() == DiskType.dtNO_MEDIA)
                return false;
            var media = deviceInfo.GetMediaInfo();
            return media != null && media.GetAudioLen() > 0;
        }

        public static bool IsHDD(string path)
        {
            return HasExtension(path, HddImageExtensions);
        }

        public static bool IsVMDK(string path)
        {
            return HasExtension(path, "vmdk");
        }

        public static bool IsVDI(string path)
        {
            return HasExtension(path, "vdi");
        }

        private static bool HasExtension(string path, params string[] extensions)
        {
            var ext = Path.GetExtension(path ?? "").TrimStart('.');
            return extensions.Any(e => string.Equals(e, ext, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The file the engine reads an image's description from: the .mds beside an .mdf, else
        /// the image itself; empty when that file does not exist.
        /// </summary>
        public static string GetImageMetaFileName(string imagePath)
        {
            if (string.IsNullOrEmpty(imagePath))
                return "";
            var path = HasExtension(imagePath, "mdf") ? Path.ChangeExtension(imagePath, "mds") : imagePath;
            return File.Exists(path) ? path : "";
        }

        public static string GetPhysicalDeviceName(IPhysicalDevice device)
        {
            return string.Format("({0}:) {1} {2}", (char)device.GetLetter(), device.GetVendor(), device.GetModel()).Trim();
        }

        public static string GetFileSizeString(long size)
        {
            return GeneralUtils.HumanReadableBytes((ulong)Math.Max(size, 0), false);
        }

        /// <summary>
        /// Open-file dialog filter of the image files of the group, then all files.
        /// </summary>
        public static string GetReadImageMask(ImagesType type, string allFilesText = null)
        {
            string[] extensions;
            switch (type)
            {
                case ImagesType.AudioOnly:
                    extensions = AudioImageExtensions;
                    break;
                case ImagesType.AllDiscImagesExcludeAudio:
                case ImagesType.BurnEditAvailiableImages:
                    extensions = DiscImageExtensions.Except(AudioImageExtensions).ToArray();
                    break;
                case ImagesType.AllImagesAndVhd:
                case ImagesType.AllImagesAndVhdAndIscsi:
                    extensions = DiscImageExtensions.Concat(HddImageExtensions).ToArray();
                    break;
                case ImagesType.BootableImages:
                    extensions = BootableImageExtensions;
                    break;
                case ImagesType.DtImages:
                    extensions = DtImageExtensions;
                    break;
                case ImagesType.VhdImages:
                    extensions = HddImageExtensions;
                    break;
                default:
                    extensions = DiscImageExtensions;
                    break;
            }
            var mask = string.Join(";", extensions.Select(e => "*." + e));
            return "(" + mask + ")|" + mask + "|" + (allFilesText ?? "*.*") + "|*.*";
        }

        /// <summary>
        /// The chosen files, or null when the dialog was cancelled.
        /// </summary>
        public static StringCollection ShowOpenDialog(string filter, string title)
        {
            var dialog = new OpenFileDialog { Filter = filter.TrimEnd('|'), Title = title, Multiselect = true };
            BaseApp.bFileDialogOpened = true;
            var result = dialog.ShowDialog();
            BaseApp.bFileDialogOpened = false;
            if (result != true)
                return null;
            var files = new StringCollection();
            files.AddRange(dialog.FileNames);
            return files;
        }

        /// <summary>
        /// The path itself when no such file exists, else the first free "name (n).ext".
        /// </summary>
        public static string GetUniqueFileName(string path)
        {
            if (!File.Exists(path))
                return path;
            var dir = Path.GetDirectoryName(path);
            var name = Path.GetFileNameWithoutExtension(path);
            var ext = Path.GetExtension(path);
            for (int i = 1; ; i++)
            {
                var candidate = Path.Combine(dir, name + " (" + i + ")" + ext);
                if (!File.Exists(candidate))
                    return candidate;
            }
        }

        /// <summary>
        /// Replaces characters a file name may not hold, then makes the name unique; with
        /// createFolder the folder is created too.
        /// </summary>
        public static string CorrectPathAndGetUniqueFileName(string path, bool createFolder)
        {
            var dir = Path.GetDirectoryName(path) ?? "";
            var name = Path.GetFileName(path);
            name = new string(name.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray());
            if (createFolder && dir != "")
                Directory.CreateDirectory(dir);
            return GetUniqueFileName(Path.Combine(dir, name));
        }

        /// <summary>
        /// The name when no node of the list has it, else the first free "name (n)".
        /// </summary>
        public static string GetUniqueFolderName(INodeList nodes, string name)
        {
            INode found;
            nodes.FindNode(name, out found);
            for (int i = 1; found != null; i++)
            {
                var candidate = name + " (" + i + ")";
                nodes.FindNode(candidate, out found);
                if (found == null)
                    return candidate;
            }
            return name;
        }

        public static string AddChangeExtension(string path, string extension)
        {
            return Path.ChangeExtension(path, extension.TrimStart('.'));
        }

        public static bool TryCreateFolderAndFile(string path)
        {
            return DSUtils.TryCreateFolderAndFile(path);
        }

        public static void GoUrl(string url)
        {
            DSUtils.GoUrl(url);
        }

        public static void GoUrl(Uri url)
        {
            DSUtils.GoUrl(url);
        }

        /// <summary>
        /// Adds an image to the engine's image catalog and keeps the change.
        /// </summary>
        public static void AddItemToIC(string imagePath)
        {
            var catalog = DaemonEngine.GetImageCatalog();
            catalog.AddImage(imagePath);
            catalog.CommitChanges();
        }

        public static int GetWizardPageSmallNameStringConstByWizardType(ProjectType type)
        {
            switch (type)
            {
                case ProjectType.BurnImage: return 8898;
                case ProjectType.GrabImage: return 8889;
                case ProjectType.CopyDisc: return 8901;
                case ProjectType.EraseDisc: return 8902;
                case ProjectType.CreateVHD: return 8894;
                case ProjectType.ConvertImage: return 8892;
                case ProjectType.BurnData: return 8899;
                case ProjectType.WriteProtectedData: return 8905;
                case ProjectType.BurnAudio: return 8900;
                case ProjectType.AdvancedMount: return 8455;
                case ProjectType.CreateRAMDisc: return 8895;
                case ProjectType.WriteImageUSB: return 8904;
                case ProjectType.CreateTrueCryptImage: return 8896;
                case ProjectType.WritableROM: return 8885;
                case ProjectType.CreateDataImage: return 8890;
                case ProjectType.CreateAudioImage: return 8891;
                case ProjectType.EditDataImage:
                case ProjectType.EditAudioImage: return 8470;
                case ProjectType.ScanThisPC: return 8999;
                case ProjectType.Backup: return 6442;
                default: return 0;
            }
        }

        public static int GetWizardPageDescriptionStringConstByWizardType(ProjectType type)
        {
            switch (type)
            {
                case ProjectType.BurnImage: return 8918;
                case ProjectType.GrabImage: return 8911;
                case ProjectType.CopyDisc: return 8921;
                case ProjectType.EraseDisc: return 8922;
                case ProjectType.CreateVHD: return 8909;
                case ProjectType.ConvertImage: return 8914;
                case ProjectType.BurnData: return 8919;
                case ProjectType.WriteProtectedData: return 8924;
                case ProjectType.BurnAudio: return 8920;
                case ProjectType.AdvancedMount: return 8966;
                case ProjectType.CreateRAMDisc: return 8916;
                case ProjectType.WriteImageUSB: return 8923;
                case ProjectType.CreateTrueCryptImage: return 8917;
                case ProjectType.WritableROM: return 8965;
                case ProjectType.CreateDataImage:
                case ProjectType.EditDataImage: return 8912;
                case ProjectType.CreateAudioImage:
                case ProjectType.EditAudioImage: return 8913;
                case ProjectType.ScanThisPC: return 9290;
                default: return 0;
            }
        }
    }
}
