/*
 * Drives FileTransferHandler through its transfer and pairing callbacks and collects every toast
 * its Toaster shows. The service double records each call as text, and the localization provider
 * returns string ids. The tests then check the toasts' state and logs, and that running a toast
 * action reaches the service and closes the toast.
 */
using System.Collections.Generic;
using System.Linq;
using DTAgent;
using ElriNex;
using FileTransfer;
using JalraLia.NET.Common.Interfaces;
using JalraLia.NET.Common.Localization;
using ToastNotificationControl;
using ToastNotificationControl.ViewModels;
using Xunit;

namespace ObneVik.Tests
{
    public class FileTransferHandlerTests
    {
        /// <summary>
        /// Records each service call as a short line, so a test can compare the call list with one
        /// expected string. AddAuthDevice leaves authType out of its line.
        /// </summary>
        private class ServiceCalls : IToastActionHandler
        {
            public readonly List<string> Calls = new List<string>();
            public void AddAuthDevice(string devId, int authType, bool isAuthorize, bool isSaveState) => Calls.Add($"auth {devId} {isAuthorize} {isSaveState}");
            public void CancelTask(TTaskIdent id) => Calls.Add("cancel " + id.taskId);
            public void ResendTask(int taskId) => Calls.Add("resend " + taskId);
            public void CancelResend(int taskId) => Calls.Add("no resend " + taskId);
            public void StopBrowsingMe(string devId) => Calls.Add("stop " + devId);
            public void CancelBackupTask(TBackupTaskBaseInfo info) => Calls.Add("cancel backup " + info.bsId);
        }

        private class Strings : ILocalizationProvider
        {
            /// <summary>
            /// Returns the id as its text, so the handler needs no real string tables.
            /// </summary>
            public string GetString(int strId) => strId.ToString();
            public bool IsInitialized => true;
        }

        private readonly ServiceCalls _service = new ServiceCalls();
        private readonly List<TaskVM> _toasts = new List<TaskVM>();
        private readonly FileTransferHandler _handler;

        public FileTransferHandlerTests()
        {
            TranslationManager.InitLocalization(new Strings());
            _handler = new FileTransferHandler(_service);
            // Collects each toast the handler shows, so Assert.Single on this list means exactly
            // one was shown during the test.
            _handler.Toaster.ToastShown += _toasts.Add;
        }

        [Fact]
        public void SentFilesEndInOneSummaryToastWithTheirLog()
        {
            var id = new TTaskIdent { taskId = 7, bsDevId = "dev" };
            _handler.OnPreparingSendingTask(id, "Phone");
            _handler.OnSendingTaskStarted(id, "Phone", 2);
            _handler.OnFileSendingFinished(id, 0, 0, new TFSItem { Path = "a.txt" }, new TFSItem());
            _handler.OnFileSendingFinished(id, (int)DTError.FSERR_FREESPACE, 0, new TFSItem { Path = "b.txt" }, new TFSItem());
            // The task still counts as transferring until its finished callback arrives.
            Assert.True(_handler.IsTransferring);

            _handler.OnSendingTaskFinished(id, 0, true, true);

            // Only one toast was shown for the whole task. It ends Finished with both files logged
            // in order, and the free-space failure is logged as an error.
            var toast = Assert.Single(_toasts);
            Assert.False(_handler.IsTransferring);
            Assert.Equal(TaskVM.TaskState.Finished, toast.State);
            Assert.Equal(2, toast.FileCount);
            Assert.Equal(new[] { "a.txt", "b.txt" }, toast.Logs.Select(l => l.Path));
            Assert.Equal(new[] { TaskVM.LogEntryType.Success, TaskVM.LogEntryType.Error }, toast.Logs.Select(l => l.Type).ToArray());

            // Its first action asks the service to resend task 7 and closes the toast.
            toast.Actions[0].Command.Execute(null);
            Assert.Equal("resend 7", Assert.Single(_service.Calls));
            Assert.True(toast.IsClosed);
        }

        [Fact]
        public void CancelledReceiveTakesItsToastDown()
        {
            var id = new TTaskIdent { taskId = 3 };
            _handler.OnReceivingTaskStarted(id, "Phone", 1);
            // The receive toast's first action cancels task 3. The cancelled-by-user finish that
            // follows closes that toast without showing another.
            _toasts[0].Actions[0].Command.Execute(null);
            _handler.OnReceivingTaskFinished(id, (int)DTError.DTERR_CANCELED_BY_USER);

            Assert.Equal("cancel 3", Assert.Single(_service.Calls));
            Assert.True(Assert.Single(_toasts).IsClosed);
        }

        [Fact]
        public void PairingAnswerReachesTheServiceAndAWithdrawnRequestCloses()
        {
            _handler.AuthorizeRequest("dev", "Phone", "10.0.0.2", (int)eAuthType.eatBrowse);
            _handler.AuthorizeRequest("dev2", "Tablet", "10.0.0.3", (int)eAuthType.eatBrowse);
            // The second action on the first request's toast authorizes dev and saves that state.
            // Withdrawing dev2's request closes its toast without any service call.
            _toasts[0].Actions[1].Command.Execute(null);
            _handler.OnAuthorizeWasStopped("dev2", "Tablet", 0, (int)eAuthType.eatBrowse);

            Assert.Equal("auth dev True True", Assert.Single(_service.Calls));
            Assert.All(_toasts, t => Assert.True(t.IsClosed));
        }
    }
}
