using DotNetCommon.Utils.FileTransfer;
using FileTransfer;
using ToastNotificationControl.ViewModels;

namespace ToastNotificationControl.Utils
{
    /// <summary>
    /// The log line of one transferred file: its text and its kind, from the service's error and
    /// warning codes.
    /// </summary>
    public static class MessageUtils
    {
        public static string GetFileTransferErrWarnText(int err, int warn, bool isSenderError)
        {
            return FileTransferHelper.GetFileTransferErrWarnText((DTError)err, (DTWarning)warn, "", isSenderError);
        }

        public static TaskVM.LogEntryType GetFileTransferErrorType(int err, int warn)
        {
            if (err != (int)DTError.DTERR_SUCCESS)
                return TaskVM.LogEntryType.Error;

            return warn != (int)DTWarning.DTWARN_SUCCESS ? TaskVM.LogEntryType.Warning : TaskVM.LogEntryType.Success;
        }
    }
}
