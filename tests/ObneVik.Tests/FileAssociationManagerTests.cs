/*
 * Tests FileAssociationManager against the live HKEY_CLASSES_ROOT registry. Each test resets the
 * extension keys it uses and switches associations on and off. It then reads the default values
 * back to see which ProgId an extension names and what command that ProgId opens with.
 */
using FileAssociation;
using Microsoft.Win32;
using Xunit;

namespace ObneVik.Tests
{
    public class FileAssociationManagerTests
    {
        const string ProgId = "DAEMON.Tools.Ultra";

        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts with the ProgId key
        /// deleted and with the install path and description that the expected open command depends
        /// on.
        /// </summary>
        public FileAssociationManagerTests()
        {
            Registry.ClassesRoot.DeleteSubKeyTree(ProgId, false);
            FileAssociationManager.SetInstallPath(@"C:\Prog");
            FileAssociationManager.SetFileDescriptionString("Disc image");
        }

        /// <summary>
        /// Gives the key's default (unnamed) value, or null when the key is missing or that value
        /// is not a string.
        /// </summary>
        static string Default(string key)
        {
            using (var k = Registry.ClassesRoot.OpenSubKey(key))
                return k?.GetValue("") as string;
        }

        /// <summary>
        /// Deletes the extension key without failing if it is absent. When progId is given, it then
        /// recreates the key naming that ProgId as an earlier owner of the extension.
        /// </summary>
        static void Reset(string ext, string progId)
        {
            Registry.ClassesRoot.DeleteSubKeyTree(ext, false);
            if (progId != null)
                using (var k = Registry.ClassesRoot.CreateSubKey(ext))
                    k.SetValue("", progId);
        }

        [Fact]
        public void OnNamesOurProgIdAndOffRestoresThePreviousOne()
        {
            Reset(".daa", "Other.Daa");

            Assert.True(FileAssociationManager.SetNewFileAssociation(SupportedFileType.sftDAA));
            Assert.Equal(ProgId, Default(".daa"));
            // The open command is the install path joined with DTAgent.exe, quoted, followed by
            // -shellmount and the quoted file argument.
            Assert.Equal("\"C:\\Prog\\DTAgent.exe\" -shellmount \"%1\"", Default(ProgId + @"\shell\open\command"));
            Assert.True(FileAssociationManager.IsFileTypeAssociated(SupportedFileType.sftDAA));

            FileAssociationManager.SwitchFileAssociation(SupportedFileType.sftDAA, false);
            // Switching off puts back the ProgId that the extension named before it was switched
            // on.
            Assert.Equal("Other.Daa", Default(".daa"));
            Assert.False(FileAssociationManager.IsFileTypeAssociated(SupportedFileType.sftDAA));
            Assert.True(FileAssociationManager.IsSavedDTAssoc("DAA"));
        }

        [Fact]
        public void OffWithNoSavedProgIdRemovesTheExtensionKey()
        {
            Reset(".uif", null);

            FileAssociationManager.SwitchFileAssociation(SupportedFileType.sftUIF, true);
            Assert.Equal(ProgId, Default(".uif"));
            Assert.True(FileAssociationManager.SetOldFileAssociation(SupportedFileType.sftUIF));
            // With no earlier ProgId to restore, switching off deletes the extension key entirely.
            Assert.Null(Registry.ClassesRoot.OpenSubKey(".uif"));

            // Switching off a type that is not ours records that it was not ours.
            Assert.False(FileAssociationManager.SetOldFileAssociation(SupportedFileType.sftUIF));
            Assert.False(FileAssociationManager.IsSavedDTAssoc("uif"));
        }

        [Fact]
        public void SevenZipAndIsoSwitchTheirCompanionExtensions()
        {
            foreach (var ext in new[] { ".7z", ".001", ".iso", ".wv" })
                Reset(ext, null);

            FileAssociationManager.SwitchFileAssociation(SupportedFileType.sft7Z, true);
            FileAssociationManager.SwitchFileAssociation(SupportedFileType.sftISO, true);
            // Switching on 7Z also claimed .001, and switching on ISO also claimed .wv. Switching
            // them off below clears those companion types too.
            Assert.Equal(ProgId, Default(".001"));
            Assert.Equal(ProgId, Default(".wv"));

            FileAssociationManager.SwitchFileAssociation(SupportedFileType.sft7Z, false);
            FileAssociationManager.SwitchFileAssociation(SupportedFileType.sftISO, false);
            Assert.False(FileAssociationManager.IsFileTypeAssociated(SupportedFileType.sft7Z001));
            Assert.False(FileAssociationManager.IsFileTypeAssociated(SupportedFileType.sftISOWV));
        }

        [Fact]
        public void SavedFlagDefaultsByType()
        {
            Assert.False(FileAssociationManager.IsSavedDTAssoc("RAR"));
            Assert.True(FileAssociationManager.IsSavedDTAssoc("mdx"));
        }

        [Fact]
        public void ExtensionsConvertBothWays()
        {
            // ToFileType takes the extension without its dot. With a dot it fails and leaves
            // sftMDS in its out value, while ToString returns the extension without a dot.
            Assert.True(FileAssociationManager.ToFileType("ISO", out var type));
            Assert.Equal(SupportedFileType.sftISO, type);
            Assert.False(FileAssociationManager.ToFileType(".iso", out type));
            Assert.Equal(SupportedFileType.sftMDS, type);
            Assert.True(FileAssociationManager.ToString(SupportedFileType.sft7Z001, out var ext));
            Assert.Equal("001", ext);
        }
    }
}
