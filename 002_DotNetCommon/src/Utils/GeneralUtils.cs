using System;

namespace DotNetCommon.Utils
{
    public static class GeneralUtils
    {
        /// <summary>
        /// Formats a byte count with one decimal and its unit: with si, steps of 1000 (kB, MB…),
        /// else steps of 1024 (KiB, MiB…). Below one step the plain count is given in bytes.
        /// </summary>
        public static string HumanReadableBytes(ulong bytes, bool si)
        {
            uint unit = si ? 1000u : 1024u;
            if (bytes < unit)
                return bytes + " B";
            int exp = (int)(Math.Log(bytes) / Math.Log(unit));
            string pre = (si ? "kMGTPE" : "KMGTPE")[exp - 1] + (si ? "" : "i");
            return string.Format("{0:0.0} {1}B", bytes / Math.Pow(unit, exp), pre);
        }
    }
}
