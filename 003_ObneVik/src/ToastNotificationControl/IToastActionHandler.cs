using ElriNex;

namespace ToastNotificationControl
{
    /// <summary>
    /// What the toasts' buttons ask of the file-transfer service: answer a pairing request,
    /// cancel or resend a transfer, stop being browsed, cancel a backup.
    /// </summary>
    public interface IToastActionHandler
    {
        void AddAuthDevice(string devId, int authType, bool isAuthorize, bool isSaveState);

        void CancelTask(TTaskIdent id);

        void ResendTask(int taskId);

        void CancelResend(int taskId);

        void StopBrowsingMe(string devId);

        void CancelBackupTask(TBackupTaskBaseInfo info);
    }
}
