// Stand-in for the bus service (ElriNex COM server: backups, file transfer, network devices, mail,
// HDD image tasks), which cannot be had here. It keeps the local backup tasks it is given for as
// long as it runs, but runs none; it finds no network device, has no mail agent and creates no
// HDD image: what needs them fails through the caller's result handler.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using ElriNex;

namespace ObneVik.Stubs
{
    /// <summary>
    /// The service's root object, named by the "BusService" setting.
    /// </summary>
    public class BusService : IDSBusService
    {
        readonly BackupManager _backupManager = new BackupManager();
        readonly FileTransferManager _fileTransferManager = new FileTransferManager();
        readonly MailManager _mailManager = new MailManager();
        readonly List<string> _iSCSIServers = new List<string>();

        public IDSBackupManager BackupManager
        {
            get { return _backupManager; }
        }

        public IDSFileTransferManager FileTransferManager
        {
            get { return _fileTransferManager; }
        }

        public IDSMailManager MailManager
        {
            get { return _mailManager; }
        }

        public void CreateHDDTask(TCreateHDDImage imageParameters, TSetBackupTaskParameters taskParameters, uint dwProcessId, IDSAsyncResultHandler pResultHandler)
        {
            Finish(pResultHandler, Engine.E_FAIL);
        }

        public void EditHDDTask(TCreateHDDImage imageParameters, string bsGuid, TSetBackupTaskParameters taskParameters, uint dwProcessId, IDSAsyncResultHandler pResultHandler)
        {
            Finish(pResultHandler, Engine.E_FAIL);
        }

        public int GetiSCSIServersCount()
        {
            return _iSCSIServers.Count;
        }

        public string GetiSCSIServer(int nIndex)
        {
            return _iSCSIServers[nIndex];
        }

        /// <summary>
        /// No server is known here, so discovery finds no target.
        /// </summary>
        public void DiscoverTargets(string bsServer, IDSAsyncDiscoverTargetsResultHandler pResultHandler)
        {
            Task.Run(() => pResultHandler.OnDiscoverTargetsFinished(0, new ISCSITargets()));
        }

        /// <summary>
        /// No target is known here: asking for its LUNs, connecting and disconnecting fail.
        /// </summary>
        public void ReportLuns(string bsServer, string bsTarget, IDSAsyncReportLunsResultHandler pResultHandler)
        {
            Task.Run(() => pResultHandler.OnReportLunsFinished(Engine.E_FAIL, null));
        }

        public void LoginTarget(string bsServer, string bsTarget, IDSAsyncResultHandler pResultHandler)
        {
            Finish(pResultHandler, Engine.E_FAIL);
        }

        public void LogoutTarget(string bsServer, string bsTarget, IDSAsyncResultHandler pResultHandler)
        {
            Finish(pResultHandler, Engine.E_FAIL);
        }

        /// <summary>
        /// The end of an action is told after the call has returned, as the service does.
        /// </summary>
        internal static void Finish(IDSAsyncResultHandler handler, int errorCode)
        {
            if (handler != null)
                Task.Run(() => handler.OnActionFinished(errorCode));
        }
    }

    /// <summary>
    /// The targets a discovery found.
    /// </summary>
    public class ISCSITargets : IDSiSCSIDiscoveryTargets
    {
        readonly List<string> _targets = new List<string>();

        public int GetCount()
        {
            return _targets.Count;
        }

        public string GetItem(int Index)
        {
            return _targets[Index];
        }
    }

    /// <summary>
    /// The local backup tasks, kept in memory; a change is told to the registered handlers.
    /// </summary>
    public class BackupManager : IDSBackupManager
    {
        const int E_INVALIDARG = unchecked((int)0x80070057);

        readonly List<TBackupTaskParameters> _tasks = new List<TBackupTaskParameters>();
        readonly List<IDSBackupManagerEvents> _handlers = new List<IDSBackupManagerEvents>();

        public int TasksCount
        {
            get { return _tasks.Count; }
        }

        public void GetTaskParameters(int nTaskIdx, out TBackupTaskParameters pTaskParameters)
        {
            pTaskParameters = _tasks[nTaskIdx];
        }

        public void GetTaskParametersByGuid(string bsGuid, out TBackupTaskParameters pTaskParameters)
        {
            var index = IndexOf(bsGuid);
            if (index < 0)
                throw new COMException("No backup task " + bsGuid, E_INVALIDARG);
            pTaskParameters = _tasks[index];
        }

        public void SetTaskParameters(string bsGuid, TSetBackupTaskParameters taskParameters, IDSAsyncResultHandler pResultHandler)
        {
            Change(bsGuid, pResultHandler, EBackupTaskChangingEvent.ebcOtherStatus, task => Set(task, taskParameters));
        }

        public void CreateTask(TSetBackupTaskParameters taskParameters, uint dwProcessId, IDSAsyncResultHandler pResultHandler)
        {
            var task = new TBackupTaskParameters
            {
                bsGuid = Guid.NewGuid().ToString("B").ToUpperInvariant(),
                status = EBackupTaskStatus.ebtsWaiting,
                lastStatus = EBackupTaskChangingEvent.ebcNeverFinished
            };
            task = Set(task, taskParameters);
            _tasks.Add(task);
            foreach (var handler in _handlers.ToList())
                handler.OnTaskAdded(task.bsGuid);
            BusService.Finish(pResultHandler, 0);
            if (taskParameters.bStartTask != 0)
                StartTask(task.bsGuid, null);
        }

        static TBackupTaskParameters Set(TBackupTaskParameters task, TSetBackupTaskParameters parameters)
        {
            task.bsName = parameters.bsName;
            task.bsDestination = parameters.bsDestination;
            task.bsDestinationParam = parameters.bsDestinationParam;
            task.bsSource = parameters.bsSource;
            task.bsSourceExceptions = parameters.bsSourceExceptions;
            task.bsMailAgentGuid = parameters.bsMailAgentGuid;
            task.bsMailRecipient = parameters.bsMailRecipient;
            task.startDate = parameters.startDate;
            task.startEventType = parameters.startEventType;
            task.eventType = parameters.eventType;
            task.periodMinutes = parameters.periodMinutes;
            task.bDeleteFilesOnSync = parameters.bDeleteFilesOnSync;
            task.bAlwaysExecute = parameters.bAlwaysExecute;
            task.bOverrideFilesOnSync = parameters.bOverrideFilesOnSync;
            task.bSendMailOnStart = parameters.bSendMailOnStart;
            task.bSendMailOnFinish = parameters.bSendMailOnFinish;
            task.bSendMailOnFail = parameters.bSendMailOnFail;
            return task;
        }

        /// <summary>
        /// No backup can run here: a started task ends at once, failed.
        /// </summary>
        public void StartTask(string bsGuid, IDSAsyncResultHandler pResultHandler)
        {
            Change(bsGuid, null, EBackupTaskChangingEvent.ebcFailedBackupProcess, task =>
            {
                task.lastStatus = EBackupTaskChangingEvent.ebcFailedBackupProcess;
                return task;
            });
            BusService.Finish(pResultHandler, Engine.E_FAIL);
        }

        public void EnableTask(string bsGuid, IDSAsyncResultHandler pResultHandler)
        {
            Change(bsGuid, pResultHandler, EBackupTaskChangingEvent.ebcOtherStatus, task => WithStatus(task, EBackupTaskStatus.ebtsWaiting));
        }

        public void DisableTask(string bsGuid, IDSAsyncResultHandler pResultHandler)
        {
            Change(bsGuid, pResultHandler, EBackupTaskChangingEvent.ebcOtherStatus, task => WithStatus(task, EBackupTaskStatus.ebtsStopped));
        }

        public void RemoveTask(string bsGuid, IDSAsyncResultHandler pResultHandler)
        {
            var index = IndexOf(bsGuid);
            if (index >= 0)
            {
                _tasks.RemoveAt(index);
                foreach (var handler in _handlers.ToList())
                    handler.OnTaskRemoved(bsGuid);
            }
            BusService.Finish(pResultHandler, index < 0 ? E_INVALIDARG : 0);
        }

        public void EnableAll(IDSAsyncResultHandler pResultHandler)
        {
            foreach (var guid in _tasks.Select(t => t.bsGuid).ToList())
                EnableTask(guid, null);
            BusService.Finish(pResultHandler, 0);
        }

        public void DisableAll(IDSAsyncResultHandler pResultHandler)
        {
            foreach (var guid in _tasks.Select(t => t.bsGuid).ToList())
                DisableTask(guid, null);
            BusService.Finish(pResultHandler, 0);
        }

        public void RemoveAll(IDSAsyncResultHandler pResultHandler)
        {
            foreach (var guid in _tasks.Select(t => t.bsGuid).ToList())
                RemoveTask(guid, null);
            BusService.Finish(pResultHandler, 0);
        }

        public void AddEventHandler(IDSBackupManagerEvents pEventHandler)
        {
            _handlers.Add(pEventHandler);
        }

        public void RemoveEventHandler(IDSBackupManagerEvents pEventHandler)
        {
            _handlers.Remove(pEventHandler);
        }

        int IndexOf(string guid)
        {
            return _tasks.FindIndex(t => t.bsGuid == guid);
        }

        static TBackupTaskParameters WithStatus(TBackupTaskParameters task, EBackupTaskStatus status)
        {
            task.status = status;
            return task;
        }

        void Change(string guid, IDSAsyncResultHandler resultHandler, EBackupTaskChangingEvent changeType, Func<TBackupTaskParameters, TBackupTaskParameters> change)
        {
            var index = IndexOf(guid);
            if (index >= 0)
            {
                _tasks[index] = change(_tasks[index]);
                foreach (var handler in _handlers.ToList())
                    handler.OnTaskChanged(guid, changeType);
            }
            BusService.Finish(resultHandler, index < 0 ? E_INVALIDARG : 0);
        }
    }

    /// <summary>
    /// The file-transfer service is not running here: no network device is ever found, so no
    /// transfer, browse or network backup event ever comes to the handlers registered.
    /// </summary>
    public class FileTransferManager : IDSFileTransferManager
    {
        public bool IsBusy
        {
            get { return false; }
        }

        public EFTServiceStatus ServiceStatus
        {
            get { return EFTServiceStatus.efsStopped; }
        }

        public void SetAuthHandler(IFileTransferAuthHandler pAuthHandler) { }
        public void AddEventHandler(IFileTransferEventsHandler pEventHandler) { }
        public void SetServiceHandler(IFileTransferServiceEventsHandler pEventHandler) { }
        public void AddBackupExecutionEventsHandler(IFileTransferBackupExecutionEventsHandler pEventHandler) { }
        public void AddBackupManagingEventsHandler(IFileTransferBackupTaskManagingEventsHandler pEventHandler) { }
        public void AddSmbBrowseEventsHandler(IFileTransferSmbBrowseEventsHandler pEventHandler) { }
        public void AddTaskProgressEventHandler(IFTTaskProgressEventsHandler pEventHandler, int taskId) { }
        public void AddFileProgressEventHandler(IFTFileProgressEventsHandler pEventHandler, int taskId) { }
        public void RemoveAuthHandler(IFileTransferAuthHandler pEventHandler) { }
        public void RemoveServiceHandler(IFileTransferServiceEventsHandler pEventHandler) { }
        public void RemoveBackupExecutionEventsHandler(IFileTransferBackupExecutionEventsHandler pEventHandler) { }
        public void RemoveBackupManagingEventsHandler(IFileTransferBackupTaskManagingEventsHandler pEventHandler) { }
        public void RemoveSmbBrowseEventsHandler(IFileTransferSmbBrowseEventsHandler pEventHandler) { }
        public void RemoveTaskProgressEventHandler(IFTTaskProgressEventsHandler pEventHandler, int taskId) { }
        public void RemoveFileProgressEventHandler(IFTFileProgressEventsHandler pEventHandler, int taskId) { }

        public void GetParameters(out TFTParameters pParameters)
        {
            pParameters = new TFTParameters();
        }

        /// <summary>
        /// An unknown device comes back with a null id.
        /// </summary>
        public TNetworkDevice GetDeviceById(string devId)
        {
            return new TNetworkDevice();
        }

        public void CancelTask(TTaskIdent tId) { }
        public void AddAuthDevice(string devId, int authType, bool isAuthorize, bool isSaveState) { }
        public void UpdateAuthDevice(string devId, int browseAccessLevel, int transferAccessLevel) { }
        public void ResendTask(int taskId) { }
        public void CancelResend(int taskId) { }
        public void StopBrowsingMe(string devId) { }
        public void CommitBackupTask(TBackupTaskInfo task) { }
        public void FinishBackupTaskCreation(string devId) { }
        public void StartBackupTaskNow(TBackupTaskBaseInfo info) { }
        public void CancelBackupTask(TBackupTaskBaseInfo info) { }

        /// <summary>
        /// No network backup task: an empty list.
        /// </summary>
        public string GetBackupTasks()
        {
            return "";
        }

        public void RemoveBackupTasks(TBackupBaseTasks tasks) { }

        public TBackupTaskInfo GetBackupTaskById(TBackupTaskBaseInfo info)
        {
            return new TBackupTaskInfo();
        }

        public string GetBackupTaskLog(TBackupTaskBaseInfo info)
        {
            return "";
        }

        /// <summary>
        /// No device is connected, so no folder is listed.
        /// </summary>
        public void RequestFolders(string devId, string path)
        {
        }
    }

    /// <summary>
    /// No mail agent here: it is reported as not enabled.
    /// </summary>
    public class MailManager : IDSMailManager
    {
        public void GetMailParameters(out TMailParameters pParameters)
        {
            pParameters = new TMailParameters();
        }
    }
}
