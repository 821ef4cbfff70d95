/*
 * Exercises FileAssociationManager from the console and prints the registry state after each
 * switch, so the on and off states can be compared. The install path and the description string
 * are set before the first switch. For the on state it reads the extension key's default value,
 * that ProgID's open command and the previous ProgID saved under FileTypesSave. It returns 1 for a
 * missing or unknown extension, otherwise 0.
 */
using System;
using DTEngine;
using FileAssociation;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils;
using Microsoft.Win32;

namespace InstallerExample
{
    /// <summary>
    /// The installer's part: lists the language libraries in Lang\, switches the file association
    /// of the extension given on the command line on, shows HKCR, and switches it off again.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            var languages = LocalizationManager.Instance;
            Console.WriteLine("Languages in " + AppDomain.CurrentDomain.BaseDirectory + DTVersion.LANG_FOLDER + ": " + languages.GetLanguagesCount());
            for (int i = 0; i < languages.GetLanguagesCount(); i++)
                Console.WriteLine("  {0:X4} {1} ({2})", languages.GetLanguage(i).LCID, languages.GetLanguage(i).Name, languages.GetLanguage(i).NativeName);

            // Exits before any registry change when no argument is given or ToFileType cannot map
            // it.
            if (args.Length < 1 || !FileAssociationManager.ToFileType(args[0], out SupportedFileType fileType))
            {
                Console.WriteLine("usage: InstallerExample <ext>, e.g. iso");
                return 1;
            }
            // The extension text comes back from the enum value, so the registry paths use it
            // rather than the raw argument.
            FileAssociationManager.ToString(fileType, out string ext);
            FileAssociationManager.SetInstallPath(AppDomain.CurrentDomain.BaseDirectory);
            FileAssociationManager.SetFileDescriptionString(DTVersion.PRODUCT_NAME);

            FileAssociationManager.SwitchFileAssociation(fileType, true);
            Console.WriteLine("On:  associated " + FileAssociationManager.IsFileTypeAssociated(fileType));
            using (var extKey = Registry.ClassesRoot.OpenSubKey("." + ext))
            {
                // A missing key gives a null progId. The next lookup then reads
                // "\shell\open\command" from the root, and the null-conditional prints an empty
                // value.
                var progId = extKey?.GetValue("") as string;
                Console.WriteLine("  HKCR\\." + ext + " = " + progId);
                using (var command = Registry.ClassesRoot.OpenSubKey(progId + @"\shell\open\command"))
                    Console.WriteLine("  HKCR\\" + progId + @"\shell\open\command = " + command?.GetValue(""));
            }
            Console.WriteLine("  saved previous ProgID = \"" + RegistryHelper.GetString("Type", "FileTypesSave\\." + ext, "", true) + "\"");

            FileAssociationManager.SwitchFileAssociation(fileType, false);
            using (var extKey = Registry.ClassesRoot.OpenSubKey("." + ext))
                Console.WriteLine("Off: HKCR\\." + ext + (extKey == null ? " removed" : " = " + extKey.GetValue("")));
            Console.WriteLine("  associated " + FileAssociationManager.IsFileTypeAssociated(fileType));
            Console.WriteLine("  saved association flag = " + FileAssociationManager.IsSavedDTAssoc(ext));
            return 0;
        }
    }
}
