using System;
using System.Collections.Generic;
using JalraLia.NET.Common.Utils;
using JalraLia.NET.Common.Localization;
using ElriNex;
using DotNetCommon.App;
using FileTransfer;

namespace DotNetCommon.Utils.FileTransfer
{
    public class FileTransferHelper
    {
        /// <summary>
        /// Creates the one instance on first read; creating it also registers the callback adapter
        /// with the device manager, so no callback reaches any list until something has read
        /// Instance once. Later reads return the same object, and every LibCallbackHandler method
        /// reaches the lists through this property.
        /// </summary>
        public static FileTransferHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FileTransferHelper();
                }
                return _instance;
            }
        }

        public const string GALLERY_GUID = "{0950468e-6592-49b1-9708-7d1932276b84}";
        public const string ALBUMS_GUID = "{67fcf91b-8a00-4ec0-8189-91bb425c0b3b}";
        /// <summary>
        /// Backing field for Instance: it is null until the first access and is not reset anywhere
        /// in this class.
        /// </summary>
        private static FileTransferHelper _instance = null;

        /// <summary>
        /// One list per listener interface. Each list is created once in the constructor and never
        /// replaced, so the adapter can enumerate it without a null check. Registration order is
        /// delivery order.
        /// </summary>
        private List<IFileTransferDeviceEvents> _deviceEventHandlers;
        private List<IFileTransferAuthEvents> _authEventHandlers;
        private List<IFileTransferProgressEvents> _progressEventHandlers;
        private List<IFileTransferCategoriesEvents> _categoriesEventHandlers;
        private List<IFileTransferBrowseEvents> _browseEventHandlers;
        private List<IFileTransferThumbnailEvents> _thumbnailEventHandlers;
        private List<IFileTransferBackupTaskCreationEvents> _backupTaskCreationEventHandlers;
        private List<IFileTransferBackupTaskCreationHandlerEvents> _backupTaskCreationHandlerEventHandlers;
        private List<IFileTransferBackupTaskExecutionEvents> _backupTaskExecutionEventHandlers;
        private List<IFileTransferBackupTaskManagingEvents> _backupTaskManagingEventHandlers;
        /// <summary>
        /// Unlike the lists, only one general listener is held here; it may be null, and
        /// OnOpenInAssociatedApp then does nothing.
        /// </summary>
        private IFileTransferGeneralEvents _generalEventsHandler;

        /// <summary>
        /// Dedicated lock object for the browse list. The thumbnail and backup lists lock on the
        /// list object itself, and the device, auth, progress and categories lists take no lock.
        /// </summary>
        private readonly object _browseEventHandlerLock = new object();

        /// <summary>
        /// Adapter handed to the device manager. Each method passes its arguments unchanged to
        /// every listener in one list of the singleton, synchronously and in registration order. If
        /// a listener throws, the exception leaves the foreach and the remaining listeners in that
        /// list miss the event. A listener that adds or removes an entry in the same list from
        /// inside a callback changes the list during foreach, and List&lt;T&gt; then throws
        /// InvalidOperationException.
        /// </summary>
        private class LibCallbackHandler : IFileTransferEventsHandler
        {
            // Device events
            public void OnDeviceRemoved(string id)
            {
                // Example: with listeners A then B registered, a removal of id "x" calls
                // A.OnDeviceRemoved("x") and then B.OnDeviceRemoved("x").
                foreach (var handler in FileTransferHelper.Instance._deviceEventHandlers)
                {
                    handler.OnDeviceRemoved(id);
                }
            }

            public void OnDeviceAdded(TNetworkDevice device)
            {
                foreach (var handler in FileTransferHelper.Instance._deviceEventHandlers)
                {
                    handler.OnDeviceAdded(device);
                }
            }

            public void OnDeviceFound(TNetworkDevice device)
            {
                foreach (var handler in FileTransferHelper.Instance._deviceEventHandlers)
                {
                    handler.OnDeviceFound(device);
                }
            }

            /// <summary>
            /// The failure code stays a raw int here; any mapping to text is left to the listener.
            /// </summary>
            public void OnDeviceNotFound(int err)
            {
                foreach (var handler in FileTransferHelper.Instance._deviceEventHandlers)
                {
                    handler.OnDeviceNotFound(err);
                }
            }

            public void OnDeviceRenamed(string devID, string devName)
            {
                foreach (var handler in FileTransferHelper.Instance._deviceEventHandlers)
                {
                    handler.OnDeviceRenamed(devID, devName);
                }
            }

            // Progress events

            public void OnPreparingSendingTask(int taskID, string devName)
            {
                // Sending-side progress. The same taskID flows through preparing, task start,
                // per-file start, progress, per-file finish and task finish, so listeners can key
                // their state by it.
                foreach (var handler in FileTransferHelper.Instance._progressEventHandlers)
                {
                    handler.OnPreparingSendingTask(taskID, devName);
                }
            }

            public void OnSendingTaskStarted(int taskID, string devName, int fileCnt)
            {
                foreach (var handler in FileTransferHelper.Instance._progressEventHandlers)
                {
                    handler.OnSendingTaskStarted(taskID, devName, fileCnt);
                }
            }

            public void OnFileSendingStarted(int taskID, string path)
            {
                foreach (var handler in FileTransferHelper.Instance._progressEventHandlers)
                {
                    handler.OnFileSendingStarted(taskID, path);
                }
            }

            /// <summary>
            /// The progress value is forwarded as received; no scaling or clamping happens in this
            /// layer.
            /// </summary>
            public void OnSendingUpdateProgress(int taskID, int value)
            {
                foreach (var handler in FileTransferHelper.Instance._progressEventHandlers)
                {
                    handler.OnSendingUpdateProgress(taskID, value);
                }
            }

            /// <summary>
            /// err and warn are forwarded as raw ints together with both path strings; turning them
            /// into a message is up to the listener.
            /// </summary>
            public void OnFileSendingFinished(int taskID, int err, int warn, string originalPath, string savedToPath)
            {
                foreach (var handler in FileTransferHelper.Instance._progressEventHandlers)
                {
                    handler.OnFileSendingFinished(taskID, err, warn, originalPath, savedToPath);
                }
            }

            public void OnSendingTaskFinished(int taskID, int err, bool repeat)
            {
                foreach (var handler in FileTransferHelper.Instance._progressEventHandlers)
                {
                    handler.OnSendingTaskFinished(taskID, err);
                }
            }

            /// <summary>
            /// Receiving-side progress follows the same taskID pattern as sending: task start,
            /// per-file start, progress, per-file finish, task finish.
            /// </summary>
            public void OnReceivingTaskStarted(int taskID, string devName, int fileCnt)
            {
                foreach (var handler in FileTransferHelper.Instance._progressEventHandlers)
                {
                    handler.OnReceivingTaskStarted(taskID, devName, fileCnt);
                }
            }

            /// <summary>
            /// Both the target path and tmpPath are passed on as given, so a listener can track the
            /// file under either name.
            /// </summary>
            public void OnFileReceivingStarted(int taskID, string path, string tmpPath)
            {
                foreach (var handler in FileTransferHelper.Instance._progressEventHandlers)
                {
                    handler.OnFileReceivingStarted(taskID, path, tmpPath);
                }
            }

            public void OnReceivingUpdateProgress(int taskID, int value)
            {
                foreach (var handler in FileTransferHelper.Instance._progressEventHandlers)
                {
                    handler.OnReceivingUpdateProgress(taskID, value);
                }
            }

            public void OnFileReceivingFinished(int taskID, int err, int warn, string path)
            {
                foreach (var handler in FileTransferHelper.Instance._progressEventHandlers)
                {
                    handler.OnFileReceivingFinished(taskID, err, warn, path);
                }
            }

            public void OnReceivingTaskFinished(int taskID, int err)
            {
                foreach (var handler in FileTransferHelper.Instance._progressEventHandlers)
                {
                    handler.OnReceivingTaskFinished(taskID, err);
                }
            }

            // Auth events

            public void OnAuthDeviceAdded(string devId, string devName, int browseAccessLevel, int transferAccessLevel)
            {
                // Access levels arrive as plain ints and are forwarded without any range check.
                foreach (var handler in FileTransferHelper.Instance._authEventHandlers)
                {
                    handler.OnAuthDeviceAdded(devId, devName, browseAccessLevel, transferAccessLevel);
                }
            }

            /// <summary>
            /// Update carries the same four values as the add callback, so listeners can treat it
            /// as a replace of the earlier entry.
            /// </summary>
            public void OnAuthDeviceUpdated(string devId, string devName, int browseAccLevel, int transferAccLevel)
            {
                foreach (var handler in FileTransferHelper.Instance._authEventHandlers)
                {
                    handler.OnAuthDeviceUpdated(devId, devName, browseAccLevel, transferAccLevel);
                }
            }

            // Categories

            public void OnCategoriesRequestStarted(string devId)
            {
                // Category listing: a start call, one OnCategoryFound per category, and a finish
                // call with err, all keyed by devId.
                foreach (var handler in FileTransferHelper.Instance._categoriesEventHandlers)
                {
                    handler.OnCategoriesRequestStarted(devId);
                }
            }

            public void OnCategoryFound(string devId, TFSCategory cat)
            {
                foreach (var handler in FileTransferHelper.Instance._categoriesEventHandlers)
                {
                    handler.OnCategoryFound(devId, cat);
                }
            }

            /// <summary>
            /// The finish call also carries devName, so a listener can report the result without
            /// having stored the name from the start call.
            /// </summary>
            public void OnCategoriesRequestFinished(string devId, string devName, int err)
            {
                foreach (var handler in FileTransferHelper.Instance._categoriesEventHandlers)
                {
                    handler.OnCategoriesRequestFinished(devId, devName, err);
                }
            }
            // Browse events

            public void OnRequestContentStarted(string devID)
            {
                // This loop does not enter _browseEventHandlerLock; that lock is taken only by
                // AddRequestContentHandler and RemoveRequestContentHandler.
                foreach (var handler in FileTransferHelper.Instance._browseEventHandlers)
                {
                    handler.OnRequestContentStarted(devID);
                }
            }

            /// <summary>
            /// The content list and err are forwarded together; listeners decide what the list
            /// means when err is non-zero.
            /// </summary>
            public void OnRequestContentFinished(string devID, TFSList list, int err)
            {
                foreach (var handler in FileTransferHelper.Instance._browseEventHandlers)
                {
                    handler.OnRequestContentFinished(devID, list, err);
                }
            }

            /// <summary>
            /// The two SMB "browsing me" callbacks and the two "browsing SMB" callbacks below share
            /// the browse list with content, remove, mkdir and download callbacks.
            /// </summary>
            public void OnSmbStartedBrowsingMe(string devId, string devName)
            {
                foreach (var handler in FileTransferHelper.Instance._browseEventHandlers)
                {
                    handler.OnSmbStartedBrowsingMe(devId, devName);
                }
            }

            public void OnSmbFinishedBrowsingMe(string devId, int err)
            {
                foreach (var handler in FileTransferHelper.Instance._browseEventHandlers)
                {
                    handler.OnSmbFinishedBrowsingMe(devId, err);
                }
            }

            public void OnStartedBrowsingSmb(string devId, string devName)
            {
                foreach (var handler in FileTransferHelper.Instance._browseEventHandlers)
                {
                    handler.OnStartedBrowsingSmb(devId, devName);
                }
            }

            public void OnFinishedBrowsingSmb(string devId, int err)
            {
                foreach (var handler in FileTransferHelper.Instance._browseEventHandlers)
                {
                    handler.OnFinishedBrowsingSmb(devId, err);
                }
            }

            public void OnRemoveFilesStarted(string devId)
            {
                foreach (var handler in FileTransferHelper.Instance._browseEventHandlers)
                {
                    handler.OnRemoveFilesStarted(devId);
                }
            }

            /// <summary>
            /// Called once per file between OnRemoveFilesStarted and OnRemoveFilesFinished, each
            /// call with its own err and path.
            /// </summary>
            public void OnFileRemoved(string devId, int err, string path)
            {
                foreach (var handler in FileTransferHelper.Instance._browseEventHandlers)
                {
                    handler.OnFileRemoved(devId, err, path);
                }
            }

            public void OnRemoveFilesFinished(string devId, int err)
            {
                foreach (var handler in FileTransferHelper.Instance._browseEventHandlers)
                {
                    handler.OnRemoveFilesFinished(devId, err);
                }
            }

            public void OnMkDirStarted(string devId)
            {
                foreach (var handler in FileTransferHelper.Instance._browseEventHandlers)
                {
                    handler.OnMkDirStarted(devId);
                }
            }

            public void OnMkDirFinished(string devId, int err)
            {
                foreach (var handler in FileTransferHelper.Instance._browseEventHandlers)
                {
                    handler.OnMkDirFinished(devId, err);
                }
            }

            /// <summary>
            /// Download task start and finish go to the browse listeners, not the progress
            /// listeners, and are paired by taskID.
            /// </summary>
            public void OnDownloadTaskStarted(int taskID, string devName)
            {
                foreach (var handler in FileTransferHelper.Instance._browseEventHandlers)
                {
                    handler.OnDownloadTaskStarted(taskID, devName);
                }
            }
            
            /// <summary>
            /// Unlike the other callbacks, this one goes to the single general listener; the
            /// null-conditional call makes it a no-op when none is set.
            /// </summary>
            public void OnOpenInAssociatedApp(string fileUri)
            {
                FileTransferHelper.Instance._generalEventsHandler?.OnOpenInAssociatedApp(fileUri);
            }

            public void OnDownloadTaskFinished(int taskID, int err)
            {
                foreach (var handler in FileTransferHelper.Instance._browseEventHandlers)
                {
                    handler.OnDownloadTaskFinished(taskID, err);
                }
            }

            // Thumbnail events

            public void OnThumbnailGot(string devId, string forFileUri, string thumbnailPath, int err)
            {
                // The thumbnail path and err are forwarded as a pair; forFileUri tells the
                // listener which file the thumbnail belongs to.
                foreach (var handler in FileTransferHelper.Instance._thumbnailEventHandlers)
                {
                    handler.OnThumbnailGot(devId, forFileUri, thumbnailPath, err);
                }
            }

            // Backup events

            public void OnBackupCreationInitStarted(string devId)
            {
                // Backup-creation callbacks, including OnRequestFoldersStarted/Finished further
                // down, go to _backupTaskCreationEventHandlers. Only the two
                // OnSmb*BackupTaskCreation methods use the separate creation-handler list.
                foreach (var handler in FileTransferHelper.Instance._backupTaskCreationEventHandlers)
                {
                    handler.OnBackupCreationInitStarted(devId);
                }
            }

            /// <summary>
            /// The category list for a backup and its err are forwarded together, between the init
            /// start and init finish calls.
            /// </summary>
            public void OnBackupCategoriesGot(string devId, TFTCategoriesList catList, int err)
            {
                foreach (var handler in FileTransferHelper.Instance._backupTaskCreationEventHandlers)
                {
                    handler.OnBackupCategoriesGot(devId, catList, err);
                }
            }

            public void OnBackupCreationInitFinished(string devId, string devName, int err)
            {
                foreach (var handler in FileTransferHelper.Instance._backupTaskCreationEventHandlers)
                {
                    handler.OnBackupCreationInitFinished(devId, devName, err);
                }
            }

            public void OnBackupTaskCreationStarted(string devId, string devName)
            {
                foreach (var handler in FileTransferHelper.Instance._backupTaskCreationEventHandlers)
                {
                    handler.OnBackupTaskCreationStarted(devId,  devName);
                }
            }

            public void OnBackupTaskCreationFinished(string devId, int err)
            {
                foreach (var handler in FileTransferHelper.Instance._backupTaskCreationEventHandlers)
                {
                    handler.OnBackupTaskCreationFinished(devId, err);
                }
            }

            public void OnSmbStartedBackupTaskCreation(string devId, string devName)
            {
                // SMB-side backup creation notifications go to
                // _backupTaskCreationHandlerEventHandlers, which AddBackupEventHandler fills for
                // IFileTransferBackupTaskCreationHandlerEvents arguments.
                foreach (var handler in FileTransferHelper.Instance._backupTaskCreationHandlerEventHandlers)
                {
                    handler.OnSmbStartedBackupTaskCreation(devId, devName);
                }
            }

            public void OnSmbFinishedBackupTaskCreation(string devId, int err)
            {
                foreach (var handler in FileTransferHelper.Instance._backupTaskCreationHandlerEventHandlers)
                {
                    handler.OnSmbFinishedBackupTaskCreation(devId, err);
                }
            }

            public void OnRequestFoldersStarted(string devId)
            {
                foreach (var handler in FileTransferHelper.Instance._backupTaskCreationEventHandlers)
                {
                    handler.OnRequestFoldersStarted(devId);
                }
            }

            /// <summary>
            /// The folder list goes to the creation listeners, not to the browse listeners that
            /// receive OnRequestContentFinished.
            /// </summary>
            public void OnRequestFoldersFinished(string devId, TFSList list, int err)
            {
                foreach (var handler in FileTransferHelper.Instance._backupTaskCreationEventHandlers)
                {
                    handler.OnRequestFoldersFinished(devId, list, err);
                }
            }

            public void OnBackupTaskRemoved(TBackupTaskBaseInfo info)
            {
                // Changes to the task set (added, removed, status, last time, bulk remove result)
                // go to the managing listeners. Start, finish and progress of a running task go to
                // the execution listeners further down.
                foreach (var handler in FileTransferHelper.Instance._backupTaskManagingEventHandlers)
                {
                    handler.OnBackupTaskRemoved(info);
                }
            }

            public void OnBackupTaskAdded(TBackupTaskInfo info)
            {
                foreach(var handler in FileTransferHelper.Instance._backupTaskManagingEventHandlers)
                {
                    handler.OnBackupTaskAdded(info);
                }
            }

            public void OnBackupTaskCurrentStatusUpdated(TBackupTaskBaseInfo info,  EBackupTaskStatus status)
            {       
                foreach (var handler in FileTransferHelper.Instance._backupTaskManagingEventHandlers)
                {
                    handler.OnBackupTaskCurrentStatusUpdated(info, status);
                }
            }

            public void OnBackupTaskLastStatusUpdated(TBackupTaskBaseInfo info, EBackupTaskChangingEvent status, int err)
            {
                foreach (var handler in FileTransferHelper.Instance._backupTaskManagingEventHandlers)
                {
                    handler.OnBackupTaskLastStatusUpdated(info, status, err);
                }
            }

            /// <summary>
            /// The time value is an unsigned number passed on untouched; no conversion to a date
            /// happens here.
            /// </summary>
            public void OnBackupTaskLastBackupTimeUpdated(TBackupTaskBaseInfo info, uint time)
            {
                foreach (var handler in FileTransferHelper.Instance._backupTaskManagingEventHandlers)
                {
                    handler.OnBackupTaskLastBackupTimeUpdated(info, time);
                }
            }

            /// <summary>
            /// Bulk removal reports a single err with no task info, so listeners cannot tell from
            /// this call which tasks were affected.
            /// </summary>
            public void OnBackupTasksRemoveFinished(int err)
            {
                foreach (var handler in FileTransferHelper.Instance._backupTaskManagingEventHandlers)
                {
                    handler.OnBackupTasksRemoveFinished(err);
                }
            }

            /// <summary>
            /// Execution callbacks: a start, any number of sending or receiving progress updates,
            /// then a finish with err, all for the same info.
            /// </summary>
            public void OnBackupTaskStarted(TBackupTaskBaseInfo info)
            {
                foreach (var handler in FileTransferHelper.Instance._backupTaskExecutionEventHandlers)
                {
                    handler.OnBackupTaskStarted(info);
                }
            }

            public void OnBackupTaskFinished(TBackupTaskBaseInfo info, int err)
            {
                foreach (var handler in FileTransferHelper.Instance._backupTaskExecutionEventHandlers)
                {
                    handler.OnBackupTaskFinished(info, err);
                }
            }

            public void OnSendingBackupProgress(TBackupTaskBaseInfo info, TTaskProgressInfo progress)
            {
                foreach (var handler in FileTransferHelper.Instance._backupTaskExecutionEventHandlers)
                {
                    handler.OnSendingBackupProgress(info, progress);
                }
            }

            public void  OnReceivingBackupProgress(TBackupTaskBaseInfo info, TTaskProgressInfo progress)
            {
                foreach (var handler in FileTransferHelper.Instance._backupTaskExecutionEventHandlers)
                {
                    handler.OnReceivingBackupProgress(info, progress);
                }
            }
        }
        /// <summary>
        /// The one adapter object given to the device manager. It is kept in a field so the same
        /// object is registered again when the service stops.
        /// </summary>
        private LibCallbackHandler _callbacksHandler;

        /// <summary>
        /// Private, so only Instance creates the object. All lists are allocated before the adapter
        /// is registered, because every adapter method enumerates one of them.
        /// </summary>
        private FileTransferHelper()
        {
            _deviceEventHandlers = new List<IFileTransferDeviceEvents>();
            _authEventHandlers = new List<IFileTransferAuthEvents>();
            _progressEventHandlers = new List<IFileTransferProgressEvents>();
            _categoriesEventHandlers = new List<IFileTransferCategoriesEvents>();
            _browseEventHandlers = new List<IFileTransferBrowseEvents>();
            _thumbnailEventHandlers = new List<IFileTransferThumbnailEvents>();
            _backupTaskCreationEventHandlers = new List<IFileTransferBackupTaskCreationEvents>();
            _backupTaskCreationHandlerEventHandlers = new List<IFileTransferBackupTaskCreationHandlerEvents>();
            _backupTaskManagingEventHandlers = new List<IFileTransferBackupTaskManagingEvents>();
            _backupTaskExecutionEventHandlers = new List<IFileTransferBackupTaskExecutionEvents>();

            _callbacksHandler = new LibCallbackHandler();

            // Registers the adapter now and, through the lambda, again each time
            // onServiceStoppedEvent fires, passing the same object both times. The subscription is
            // never removed in this class.
            BaseDSServiceApp.networkDeviceManager.AddEventHandler(this._callbacksHandler);            
            BaseDSServiceApp.onServiceStoppedEvent += () =>
            {
                BaseDSServiceApp.networkDeviceManager.AddEventHandler(this._callbacksHandler);
            };
        }

        // Add Handlers
        public void AddDeviceHandler(IFileTransferDeviceEvents handler)
        {
            // Contains before Add keeps a listener at most once, so it gets each event once even
            // if it is registered twice. Matching uses List<T>.Contains, that is, the listener's
            // Equals.
            if ( !_deviceEventHandlers.Contains(handler) )
            {
                _deviceEventHandlers.Add(handler);
            }
        }

        public void AddAuthHandler(IFileTransferAuthEvents handler)
        {
            if (!_authEventHandlers.Contains(handler))
            {
                _authEventHandlers.Add(handler);
            }
        }

        public void AddProgressHandler(IFileTransferProgressEvents handler)
        {
            if (!_progressEventHandlers.Contains(handler))
            {
                _progressEventHandlers.Add(handler);
            }
        }

        public void AddCategoriesHandler(IFileTransferCategoriesEvents handler)
        {
            if (!_categoriesEventHandlers.Contains(handler))
            {
                _categoriesEventHandlers.Add(handler);
            }
        }

        /// <summary>
        /// Although it is named for content requests, this list feeds every browse callback,
        /// including SMB browsing, file removal, mkdir and download tasks. The Contains/Add pair
        /// runs under _browseEventHandlerLock.
        /// </summary>
        public void AddRequestContentHandler(IFileTransferBrowseEvents handler)
        {
            lock (_browseEventHandlerLock)
            {
                if (!_browseEventHandlers.Contains(handler))
                {
                    _browseEventHandlers.Add(handler);
                }
            }
        }

        public void AddThumbnailHandler(IFileTransferThumbnailEvents handler)
        {
            // Thumbnail and backup registration lock on the list object itself rather than on a
            // separate lock field.
            lock (_thumbnailEventHandlers)
            {
                if (!_thumbnailEventHandlers.Contains(handler))
                {
                    _thumbnailEventHandlers.Add(handler);
                }
            }
        }

        /// <summary>
        /// AddBackupEventHandler is overloaded by interface, and the compiler picks the target list
        /// from the argument's static type. An object that implements several of these interfaces
        /// must be registered once per interface. A call whose static type implements two of them
        /// is ambiguous and needs a cast.
        /// </summary>
        public void AddBackupEventHandler(IFileTransferBackupTaskCreationEvents handler)
        {
            lock (_backupTaskCreationEventHandlers)
            {
                if (!_backupTaskCreationEventHandlers.Contains(handler))
                {
                    _backupTaskCreationEventHandlers.Add(handler);
                }
            }
        }

        public void AddBackupEventHandler(IFileTransferBackupTaskCreationHandlerEvents handler)
        {
            lock (_backupTaskCreationHandlerEventHandlers)
            {
                if (!_backupTaskCreationHandlerEventHandlers.Contains(handler))
                {
                    _backupTaskCreationHandlerEventHandlers.Add(handler);            
                }
            }
        }

        /// <summary>
        /// This overload and AddBackupExecutionEventHandler both fill
        /// _backupTaskExecutionEventHandlers, so the Contains check prevents a second entry when
        /// both are used for one listener.
        /// </summary>
        public void AddBackupEventHandler(IFileTransferBackupTaskExecutionEvents handler)
        {
            lock (_backupTaskExecutionEventHandlers)
            {
                if (!_backupTaskExecutionEventHandlers.Contains(handler))
                {
                    _backupTaskExecutionEventHandlers.Add(handler);            
                }
            }
        }
        
        public void AddBackupExecutionEventHandler(IFileTransferBackupTaskExecutionEvents handler)
        {
            lock (_backupTaskExecutionEventHandlers)
            {
                if (!_backupTaskExecutionEventHandlers.Contains(handler))
                {
                    _backupTaskExecutionEventHandlers.Add(handler);              
                }
            }
        }
        /// <summary>
        /// This overload and AddBackupManageEventHandler share _backupTaskManagingEventHandlers;
        /// registering through both still leaves one entry.
        /// </summary>
        public void AddBackupEventHandler(IFileTransferBackupTaskManagingEvents handler)
        {
            lock (_backupTaskManagingEventHandlers)
            {
                if (!_backupTaskManagingEventHandlers.Contains(handler))
                {
                    _backupTaskManagingEventHandlers.Add(handler);
                }
            }
        }

        public void AddBackupManageEventHandler(IFileTransferBackupTaskManagingEvents handler)
        {
            lock (_backupTaskManagingEventHandlers)
            {
                if (!_backupTaskManagingEventHandlers.Contains(handler))
                {
                    _backupTaskManagingEventHandlers.Add(handler);
                }
            }
        }

        /// <summary>
        /// Only one general listener is kept, and setting a new one replaces the previous one
        /// silently. Example: after adding a and then b, OnOpenInAssociatedApp reaches only b.
        /// </summary>
        public void AddGeneralEventsHandler(IFileTransferGeneralEvents handler)
        {
            if (this._generalEventsHandler != handler)
            {
                this._generalEventsHandler = handler;
            }
        }

        // Remove Handlers
        public void RemoveDeviceHandler(IFileTransferDeviceEvents handler)
        {
            // Removing a listener that is not registered leaves the list unchanged.
            if (_deviceEventHandlers.Contains(handler))
            {
                _deviceEventHandlers.Remove(handler);
            }
        }

        public void RemoveAuthHandler(IFileTransferAuthEvents handler)
        {
            if (_authEventHandlers.Contains(handler))
            {
                _authEventHandlers.Remove(handler);
            }
        }

        public void RemoveProgressHandler(IFileTransferProgressEvents handler)
        {
            if (_progressEventHandlers.Contains(handler))
            {
                _progressEventHandlers.Remove(handler);
            }
        }

        public void RemoveCategoriesHandler(IFileTransferCategoriesEvents handler)
        {
            if (_categoriesEventHandlers.Contains(handler))
            {
                _categoriesEventHandlers.Remove(handler);
            }
        }

        public void RemoveRequestContentHandler(IFileTransferBrowseEvents handler)
        {
            // Removal runs inside a delegate passed to ThreadHelper.ExecuteInMainDispatcher and
            // then takes the same lock as AddRequestContentHandler. When it runs relative to this
            // call depends on that helper and its false argument.
            ThreadHelper.ExecuteInMainDispatcher(() =>
            {   
                lock(_browseEventHandlerLock)
                {
                    if (_browseEventHandlers.Contains(handler))
                    {
                        _browseEventHandlers.Remove(handler);
                    }
                }
            }, false);
        }

        public void RemoveThumbnailHandler(IFileTransferThumbnailEvents handler)
        {
            // Uses the same list-object lock as AddThumbnailHandler, so add and remove of
            // thumbnail listeners are serialized.
            lock(_thumbnailEventHandlers)
            {
                if (_thumbnailEventHandlers.Contains(handler))
                {
                    _thumbnailEventHandlers.Remove(handler);
                }
            }
        }

        /// <summary>
        /// List&lt;T&gt;.Remove deletes the first equal entry and returns false for an unknown
        /// listener; that result is discarded here.
        /// </summary>
        public void RemoveBackupEventHandler(IFileTransferBackupTaskCreationEvents handler)
        {
            lock(_backupTaskCreationEventHandlers)
            {
                _backupTaskCreationEventHandlers.Remove(handler);
            }
        }

        public void RemoveBackupEventHandler(IFileTransferBackupTaskCreationHandlerEvents handler)
        {
            lock (_backupTaskCreationHandlerEventHandlers)
            {
                _backupTaskCreationHandlerEventHandlers.Remove(handler);            
            }
        }

        public void RemoveBackupEventHandler(IFileTransferBackupTaskExecutionEvents handler)
        {
            lock (_backupTaskExecutionEventHandlers)
            {
                _backupTaskExecutionEventHandlers.Remove(handler);
            }
        }
        
        /// <summary>
        /// This targets the same list as
        /// RemoveBackupEventHandler(IFileTransferBackupTaskExecutionEvents), so either method
        /// undoes either add.
        /// </summary>
        public void RemoveBackupExecutionEventHandler(IFileTransferBackupTaskExecutionEvents handler)
        {
            lock (_backupTaskExecutionEventHandlers)
            {
                _backupTaskExecutionEventHandlers.Remove(handler);
            }
        }

        public void RemoveBackupEventHandler(IFileTransferBackupTaskManagingEvents handler)
        {
            lock (_backupTaskManagingEventHandlers)
            {
                _backupTaskManagingEventHandlers.Remove(handler);
            }
        }

        /// <summary>
        /// This targets the same list as
        /// RemoveBackupEventHandler(IFileTransferBackupTaskManagingEvents).
        /// </summary>
        public void RemoveBackupManageEventHandler(IFileTransferBackupTaskManagingEvents handler)
        {
            lock (_backupTaskManagingEventHandlers)
            {
                _backupTaskManagingEventHandlers.Remove(handler);
            }
        }

        /// <summary>
        /// The listener is cleared only when the same object is passed, so a listener that was
        /// already replaced cannot remove its successor. Example: after Add(a) and Add(b),
        /// Remove(a) leaves b in place.
        /// </summary>
        public void RemoveGeneralEventsHandler(IFileTransferGeneralEvents handler)
        {
            if (this._generalEventsHandler == handler)
            {
                this._generalEventsHandler = null;
            }
        }

        /// <summary>
        /// Classifies a file by its extension into BOOK, DOCUMENT, VIDEO, MUSIC or IMAGE, falling
        /// back to OTHER. The lists are built anew on every call.
        /// </summary>
        public static FileTransferFileType GetFileTypeForPath(string path)
        {
            List<string> bookExtensions = new List<string> {
                ".fb2",
                ".epub",
                ".lrf",
                ".lrx",
                ".cbr",
                ".cbz",
                ".cb7",
                ".cbt",
                ".cba",
                ".chm",
                ".djvu",
                ".pdb",
                ".ibooks",
            };
            
            var documentExtensions = new List<string> {
                ".doc",
                ".docx",
                ".msg",
                ".odt",
                ".pages",
                ".rtf",
                ".tex",
                ".txt",
                ".wpd",
                ".wps",
                ".odm",
                ".docm",
                ".docx",
                ".odt",
                ".ott",
                ".pdf",
                ".ini",
                ".log",
                ".xml",
            };
            
            var videoExtensions = new List<string> {
                ".webm",
                ".mkv",
                ".flv",
                ".flv",
                ".vob",
                ".ogv",
                ".drc",
                ".mng",
                ".avi",
                ".mov",
                ".wmv",
                ".yuv",
                ".rm",
                ".rmvb",
                ".asf",
                ".mp4",
                ".m4p",
                ".mpg",
                ".mp2",
                ".mpeg",
                ".mpe",
                ".mpv",
                ".mpg",
                ".mpeg",
                ".m2v",
                ".svi",
                ".3gp",
                ".3g2",
                ".mxf",
                ".roq",
                ".nsv",
                ".flv",
                ".f4v",
                ".f4p",
                ".f4a",
                ".f4b",
                ".3g",
                ".mts",
                ".divx",
                ".m4v",
            };
            
            var musicExtensions = new List<string> {
                ".mp3",
                ".amr",
                ".m4a",
                ".wav",
                ".au",
                ".aac",
                ".wma",
                ".midi",
                ".mid",
                ".aiff",
                ".wave",
                ".wav",
                ".m4r",
                ".flac",
                ".aif",
                ".m3u",
                ".ape",
                ".ogg",
            };
            
            var imageExtensions = new List<string> {
                ".jpg",
                ".jpeg",
                ".jfif",
                ".exif",
                ".tiff",
                ".gif",
                ".bmp",
                ".png",
                ".ppm",
                ".pgm",
                ".pbm",
                ".pnm",
                ".webp",
                ".hdr",
                ".psd",
                ".tga",
                ".tif",
                ".heic",
            };

            // The whole path is lowercased first, so matching ignores case. GetExtension returns
            // the last extension with its dot, or an empty string when there is none, and an empty
            // string matches no list. Examples: "IMG.JPG" gives ".jpg" and IMAGE, "report.pdf"
            // gives ".pdf" and DOCUMENT, "archive.tar.gz" gives ".gz" and OTHER. A null path
            // throws NullReferenceException at ToLower.
            string ext = System.IO.Path.GetExtension(path.ToLower());
            // Lists are checked in the order book, document, video, music, image, and the first
            // list containing ext decides the result.
            if (bookExtensions.Contains(ext))
            {
                return FileTransferFileType.BOOK;
            }
            else if (documentExtensions.Contains(ext))
            {
                return FileTransferFileType.DOCUMENT;
            }
            else if (videoExtensions.Contains(ext))
            {
                return FileTransferFileType.VIDEO;
            }
            else if (musicExtensions.Contains(ext))
            {
                return FileTransferFileType.MUSIC;
            }
            else if (imageExtensions.Contains(ext))
            {
                return FileTransferFileType.IMAGE;
            }
            return FileTransferFileType.OTHER;
        }

        /// <summary>
        /// Maps a DTError to a DTLocalization message. param fills the placeholder in the cases
        /// that format one. isSenderError picks between two messages in the free-space and
        /// permission/storage cases. Unlisted codes return an empty string, which callers can treat
        /// as "no message".
        /// </summary>
        public static string GetErrorText(DTError errId,
                                          string param = "",
                                          bool isSenderError = false)
        {
            // A null param is replaced so that string.Format puts empty text in the placeholder.
            if (param == null)
            {
                param = "";
            }

            switch (errId)
            {
                case DTError.DTERR_SUCCESS:
                    return DTLocalization.GetString(6311);
                case DTError.DTERR_FAILED:
                    return DTLocalization.GetString(6229);
                case DTError.DTERR_VERSION_PROTOCOL_HIGHER:
                    return DTLocalization.GetString(6230);
                case DTError.DTERR_VERSION_PROTOCOL_LOWER:
                    // Here the placeholder is filled with a fixed name literal instead of param.
                    return string.Format(DTLocalization.GetString(6251), "DAEMON Tools Ultra");
                case DTError.DTERR_CONN_LOST:
                    return DTLocalization.GetString(6231);
                case DTError.DTERR_DATA_FAILED:
                    return DTLocalization.GetString(6229);
                case DTError.DTERR_CANCELED_BY_REMOTE:
                    return string.Format(DTLocalization.GetString(6232), param);
                case DTError.DTERR_CANCELED_BY_USER:
                    return string.Format(DTLocalization.GetString(4249));
                case DTError.DTERR_SERVICE_WASNT_INIT:
                    return DTLocalization.GetString(6233);
                case DTError.FSERR_FILESYSTEM:
                    return DTLocalization.GetString(6234);
                case DTError.FSERR_HASH_IS_DIFF:
                    return DTLocalization.GetString(6235);
                case DTError.DTERR_AUTH_REJECT:
                    return string.Format(DTLocalization.GetString(6237), param);
                case DTError.DTERR_AUTH_WIN_GUI_IS_OFF:
                    return string.Format(DTLocalization.GetString(6335), "DAEMON Tools Ultra");
                case DTError.DTERR_AUTH_MAC_GUI_IS_OFF:
                    return DTLocalization.GetString(6336);
                case DTError.DTERR_CONNECT_FAILED:
                    return string.Format(DTLocalization.GetString(6246), param);
                case DTError.FSERR_FOLDER_IS_EMPTY:
                    return DTLocalization.GetString(6258);                
                case DTError.FSERR_NO_ACCESS_TO_FILE:
                    return DTLocalization.GetString(6498);
                case DTError.FSERR_FREESPACE:
                    // Example: FSERR_FREESPACE with isSenderError true reads string 6236, and with
                    // false reads 6306. The false-side text is the same one the permission and
                    // storage cases below use.
                    return DTLocalization.GetString(isSenderError ? 6236 : 6306);
                // These two codes share one branch through case fall-through.
                case DTError.FSERR_PERMISSIONS:
                case DTError.FSERR_NO_ACCESS_TO_STORAGE:
                    return DTLocalization.GetString(isSenderError ? 6262 : 6306);
                case DTError.FSERR_NOT_SUPPORTED_FILE_SIZE:
                    return DTLocalization.GetString(6305);
                case DTError.FSERR_PATH_LENGTH_TOO_LARGE:
                    return DTLocalization.GetString(6316);
                case DTError.DTERR_FEATURE_NOT_SUPPORTED:
                    return DTLocalization.GetString(6506);
                case DTError.FSERR_NO_ACCESS_TO_CONTENT:
                case DTError.FSERR_NO_ACCESS_TO_CATEGORY:
                    return DTLocalization.GetString(6226);
                case DTError.FSERR_NO_CATEGORIES_FOUND:
                    return string.Format(DTLocalization.GetString(6451), param);
                // Any code not listed above falls through to an empty string rather than an
                // exception.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Maps a DTWarning to text. PATH_CHANGED and PATH_NOT_UNIQUE share one message, and
        /// unlisted warnings give an empty string.
        /// </summary>
        public static string GetFileTransferWarningText(DTWarning warning, bool isSenderError = false)
        {
            switch (warning)
            {
                case DTWarning.DTWARN_SUCCESS:
                    return DTLocalization.GetString(6311);
                case DTWarning.DTWARN_PATH_SHORTENED:
                    return DTLocalization.GetString(6317);
                case DTWarning.DTWARN_PATH_CHANGED:
                case DTWarning.DTWARN_PATH_NOT_UNIQUE:
                    return DTLocalization.GetString(6319);
                default:
                    return "";
            }
        }

        /// <summary>
        /// Combines both codes. A non-success error wins and the warning is ignored; the warning
        /// text is returned only when error is DTERR_SUCCESS. Example: (DTERR_CONN_LOST,
        /// DTWARN_PATH_SHORTENED) gives GetErrorText's text for DTERR_CONN_LOST, while
        /// (DTERR_SUCCESS, DTWARN_PATH_SHORTENED) gives the warning text for the shortened path.
        /// </summary>
        public static string GetFileTransferErrWarnText(DTError error, DTWarning warning, string param = "", bool isSenderError = false)
        {
            if (error == DTError.DTERR_SUCCESS)
                return GetFileTransferWarningText(warning, isSenderError);

            return GetErrorText(error, param, isSenderError);
        }
    }
}
