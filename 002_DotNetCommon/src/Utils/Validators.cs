using System;
using System.Globalization;
using System.IO;
using System.Linq;
using JalraLia.NET.Common.Localization;

namespace DotNetCommon.Utils
{
    /// <summary>
    /// Checks of single values typed by the user. The int forms return 0 when the value is
    /// valid, else the id of the error text; the string forms return null or the error text.
    /// </summary>
    public static class Validators
    {
        /// <summary>
        /// Ids of error texts of these checks, from 20401 on, apart from the ids of the other text
        /// lists.
        /// </summary>
        public const int ImageNotFound = 20401;
        public const int FolderNotFound = 20402;
        public const int NotHexNumber = 20403;
        public const int NotNumber = 20404;
        public const int NumberTooBig = 20405;
        public const int LabelInvalid = 20406;
        public const int ImageTooBigForFat32 = 20407;

        private const long Fat32MaxFileSize = 4294967295L;
        private const int NotEnoughSpace = 8687;

        /// <summary>
        /// An image file that exists. When the path is a folder and scanFolder is set, the first
        /// file found in it is taken and returned in resultInFolderScan.
        /// </summary>
        public static int ValidateExistingImagePath(string path, ref string resultInFolderScan, bool scanFolder)
        {
            if (File.Exists(path))
            {
                resultInFolderScan = path;
                return 0;
            }
            if (scanFolder && Directory.Exists(path))
            {
                var found = Directory.EnumerateFiles(path).FirstOrDefault();
                if (found != null)
                {
                    resultInFolderScan = found;
                    return 0;
                }
            }
            return ImageNotFound;
        }

        public static string ValidateExistingDirectoryPath(string path)
        {
            return Directory.Exists(path) ? null : DTLocalization.GetString(FolderNotFound);
        }

        /// <summary>
        /// A hexadecimal number of at most maxDigits digits, e.g. "7C0".
        /// </summary>
        public static string ValidateHex(string value, int maxDigits)
        {
            if (string.IsNullOrEmpty(value) || value.Length > maxDigits ||
                !int.TryParse(value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out _))
                return DTLocalization.GetString(NotHexNumber);
            return null;
        }

        /// <summary>
        /// A number from 0 to max.
        /// </summary>
        public static string ValidateNumeric(uint value, long max)
        {
            return value > max ? DTLocalization.GetString(NumberTooBig) : null;
        }

        /// <summary>
        /// A volume label: no character that a label may not hold.
        /// </summary>
        public static int ValidateVHDLabel(string label)
        {
            const string bannedSymbols = "*?/\\|,;:+=<>[]\"";
            if (label != null && label.Any(c => bannedSymbols.IndexOf(c) >= 0 || char.IsControl(c)))
                return LabelInvalid;
            return 0;
        }

        /// <summary>
        /// A file on a FAT32 volume cannot reach 4 GB.
        /// </summary>
        public static int ValidateFat32DestinationImageSize(string path, long size)
        {
            var drive = GetDrive(path);
            if (drive != null && drive.IsReady && drive.DriveFormat == "FAT32" && size > Fat32MaxFileSize)
                return ImageTooBigForFat32;
            return 0;
        }

        /// <summary>
        /// The volume of the path has room for size bytes.
        /// </summary>
        public static int ValidateDestinationPartitionAvailableSpace(string path, long size)
        {
            var drive = GetDrive(path);
            if (drive != null && drive.IsReady && drive.AvailableFreeSpace < size)
                return NotEnoughSpace;
            return 0;
        }

        private static DriveInfo GetDrive(string path)
        {
            try
            {
                return new DriveInfo(Path.GetPathRoot(Path.GetFullPath(path)));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
