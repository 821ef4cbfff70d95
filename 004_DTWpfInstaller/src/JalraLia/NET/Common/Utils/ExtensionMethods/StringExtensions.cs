using System;
using System.IO;

namespace JalraLia.NET.Common.Utils.ExtensionMethods
{
    public static class StringExtensions
    {
        /// <summary>
        /// True when path lies inside basePath (not when both are the same folder). Case is ignored,
        /// so "C:\Data\Sub" is a sub-path of "c:\data".
        /// </summary>
        public static bool IsSubPathOf(this string path, string basePath)
        {
            if (string.IsNullOrEmpty(path) || string.IsNullOrEmpty(basePath))
                return false;

            var full = Path.GetFullPath(path).TrimEnd('\\') + "\\";
            var fullBase = Path.GetFullPath(basePath).TrimEnd('\\') + "\\";

            return full.Length > fullBase.Length && full.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }
    }
}
