/*
 * Declares callback interfaces, each grouping the notifications for one area of network file
 * transfer. The areas are device discovery, thumbnails, categories, browsing and SMB sessions,
 * authorization, send and receive progress, and backup task management, creation and execution.
 * Most results carry an int err code. Many callbacks come in Started/Finished pairs keyed by a
 * device id or a task id, so a receiver can match each finish to its start.
 */
using System;
using ElriNex;

namespace DotNetCommon.Utils.FileTransfer
{
	public interface IFileTransferGeneralEvents
	{
		void OnOpenInAssociatedApp(string fileUri);
	}

	public interface IFileTransferDeviceEvents
	{
		/// <summary>
		/// Removal and renaming identify the device by its string id alone, while add and found
		/// deliver a whole TNetworkDevice. OnDeviceNotFound carries only an error code.
		/// </summary>
		void OnDeviceRemoved(string id);
		void OnDeviceAdded(TNetworkDevice device);
		void OnDeviceFound(TNetworkDevice device);
		void OnDeviceNotFound(int err);
		void OnDeviceRenamed(string id, string name);
	}

	public interface IFileTransferThumbnailEvents
	{
		/// <summary>
		/// Carries the requested file URI next to the thumbnail path, so the receiver can tell
		/// which request this answers.
		/// </summary>
		void OnThumbnailGot(string devId, string forFileUri, string thumbnailPath, int err);
	}

	public interface IFileTransferCategoriesEvents
	{
		void OnCategoriesRequestStarted(string devId);
		void OnCategoryFound(string devId, TFSCategory cat);
		void OnCategoriesRequestFinished(string devId, string devName, int err);
	}

	public interface IFileTransferBrowseEvents
	{
		void OnRequestContentStarted(string devID);
		/// <summary>
		/// Only the finished callback delivers the TFSList, together with err.
		/// </summary>
		void OnRequestContentFinished(string devID, TFSList list, int err);
		void OnSmbStartedBrowsingMe(string devId, string devName);
		void OnSmbFinishedBrowsingMe(string devId, int err);
		void OnStartedBrowsingSmb(string devId, string devName);
		void OnFinishedBrowsingSmb(string devId, int err);
		void OnRemoveFilesStarted(String devId);
		void OnFileRemoved(String devId, int err, string path);
		void OnRemoveFilesFinished(String devId, int err);
		void OnMkDirStarted(string devId);
		void OnMkDirFinished(string devId, int err);
		/// <summary>
		/// Download tasks are keyed by an int task id, unlike the device-keyed browse callbacks
		/// above.
		/// </summary>
		void OnDownloadTaskStarted(int taskID, string devName);
		void OnDownloadTaskFinished(int taskID, int err);
	}

	public interface IFileTransferAuthEvents
	{
		void OnAuthDeviceAdded(string devId, string devName, int browseAccessLevel, int transferAccessLevel);
		void OnAuthDeviceUpdated(string devId, string devName, Int32 browseAccLevel, Int32 transferAccLevel);
	}

	public interface IFileTransferProgressEvents
	{
		void OnPreparingSendingTask(int taskID, string devName);
		void OnSendingTaskStarted(int taskID, string devName, int fileCnt);
		void OnFileSendingStarted(int taskID, string path);
		void OnSendingUpdateProgress(int taskID, int value);
		/// <summary>
		/// Per-file completion carries both err and warn. Sending reports the original and saved
		/// paths, while receiving reports a single path.
		/// </summary>
		void OnFileSendingFinished(int taskID, int err, int warn, string originalPath, string savedToPath);
		void OnSendingTaskFinished(int taskID, int err);
		void OnReceivingTaskStarted(int taskID, string devName, int fileCnt);
		void OnFileReceivingStarted(int taskID, string path, string tmpPath);
		void OnReceivingUpdateProgress(int taskID, int value);
		void OnFileReceivingFinished(int taskID, int err, int warn, string path);
		void OnReceivingTaskFinished(int taskID, int err);
	}

	public interface IFileTransferBackupTaskManagingEvents
	{
		/// <summary>
		/// Removal and status updates pass TBackupTaskBaseInfo, while addition passes
		/// TBackupTaskInfo.
		/// </summary>
		void OnBackupTaskRemoved(TBackupTaskBaseInfo info);
		void OnBackupTaskAdded(TBackupTaskInfo info);
		void OnBackupTaskCurrentStatusUpdated(TBackupTaskBaseInfo info, EBackupTaskStatus status);
		void OnBackupTaskLastStatusUpdated(TBackupTaskBaseInfo info, EBackupTaskChangingEvent status, int err);
		void OnBackupTaskLastBackupTimeUpdated(TBackupTaskBaseInfo info, UInt32 time);
		void OnBackupTasksRemoveFinished(int err);
	}

	public interface IFileTransferBackupTaskCreationEvents
	{
		void OnBackupCreationInitStarted(string devId);
		void OnBackupCreationInitFinished(string devId, string devName, int err);
		void OnBackupCategoriesGot(string devId, TFTCategoriesList catList, int err);
		void OnBackupTaskCreationStarted(string devId, string devName);
		void OnBackupTaskCreationFinished(string devId, int err);
		void OnRequestFoldersStarted(string devId);
		void OnRequestFoldersFinished(string devId, TFSList list, int err);
	}

	public interface IFileTransferBackupTaskCreationHandlerEvents
	{
		void OnSmbStartedBackupTaskCreation(string devId, string devName);
		void OnSmbFinishedBackupTaskCreation(string devId, int err);
	}

	public interface IFileTransferBackupTaskExecutionEvents
	{
		void OnBackupTaskStarted(TBackupTaskBaseInfo info);
		void OnBackupTaskFinished(TBackupTaskBaseInfo info, int err);
		/// <summary>
		/// Backup progress arrives as one TTaskProgressInfo snapshot per call.
		/// </summary>
		void OnSendingBackupProgress(TBackupTaskBaseInfo info, TTaskProgressInfo progress);
		void OnReceivingBackupProgress(TBackupTaskBaseInfo info, TTaskProgressInfo progress);
	}
}
