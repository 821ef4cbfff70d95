/*
 * Checks FileTransferHelper's error, warning and file-type lookups. The provider returns "text {0}
 * " plus the string id, so each result shows which string was picked and whether {0} was filled.
 */
using DotNetCommon.Utils.FileTransfer;
using FileTransfer;
using JalraLia.NET.Common.Interfaces;
using JalraLia.NET.Common.Localization;
using Xunit;

namespace ObneVik.Tests
{
    public class FileTransferHelperTests
    {
        private class Provider : ILocalizationProvider
        {
            public string GetString(int strId) => "text {0} " + strId;
            public bool IsInitialized => true;
        }

        [Fact]
        public void ErrorAndWarningTexts()
        {
            TranslationManager.InitLocalization(new Provider());

            Assert.Equal("text Phone 6246", FileTransferHelper.GetErrorText(DTError.DTERR_CONNECT_FAILED, "Phone"));
            // The same free-space error picks a different string when the third argument is true.
            Assert.Equal("text {0} 6236", FileTransferHelper.GetErrorText(DTError.FSERR_FREESPACE, null, true));
            Assert.Equal("text {0} 6306", FileTransferHelper.GetErrorText(DTError.FSERR_FREESPACE));
            Assert.Equal("text {0} 6319", FileTransferHelper.GetFileTransferErrWarnText(DTError.DTERR_SUCCESS, DTWarning.DTWARN_PATH_NOT_UNIQUE));
            Assert.Equal("text {0} 6231", FileTransferHelper.GetFileTransferErrWarnText(DTError.DTERR_CONN_LOST, DTWarning.DTWARN_PATH_SHORTENED));
        }

        [Fact]
        public void FileTypeComesFromTheLowerCasedExtension()
        {
            // An upper-case .JPG still gives IMAGE, and a path with no extension gives OTHER.
            Assert.Equal(FileTransferFileType.IMAGE, FileTransferHelper.GetFileTypeForPath(@"C:\photo.JPG"));
            Assert.Equal(FileTransferFileType.VIDEO, FileTransferHelper.GetFileTypeForPath("clip.mkv"));
            Assert.Equal(FileTransferFileType.OTHER, FileTransferHelper.GetFileTypeForPath("noext"));
        }
    }
}
