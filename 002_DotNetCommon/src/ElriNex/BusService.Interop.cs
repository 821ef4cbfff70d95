/*
 * Declares the COM contracts between the programs and the bus service: the root IDSBusService with
 * its three manager properties and its asynchronous HDD-task and iSCSI calls, the callback
 * interfaces the service calls back into, and the structs passed by value. Calls go out through
 * the root and its managers. The asynchronous results come back through the handler object passed
 * to each call, and events come through handlers registered on the managers. With ComImport, the
 * declaration order of the members sets each method's slot, so the order, and the DispIds that
 * follow it from 0x60020000 upward, must stay as the service has them. The structs use sequential
 * layout with 8-byte packing, so their field order and types must match the service's layout.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElriNex
{
	/// <summary>
	/// Root object of the bus service. Each manager property returns the same service object on
	/// every read.
	/// </summary>
	[Guid("1FB48ED1-91CF-4FBC-9029-CF5EF0227F74")]
	[ComImport]
	public interface IDSBusService
	{
		/// <summary>
		/// A handler added through this manager belongs to this service object. After
		/// BaseDSServiceApp connects anew, the agent's model adds itself again on the new object,
		/// through onServiceStoppedEvent.
		/// </summary>
		[DispId(0x60020000)]
		IDSBackupManager BackupManager
		{
			// The accessor repeats the property's DispId, so both carry the same id.
			[DispId(0x60020000)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// BaseDSServiceApp.ConnectService reads this once per connection into
		/// networkDeviceManager. The tray agent's auth, SMB, backup and progress handlers are
		/// registered on that object, and again after OnServiceStopped.
		/// </summary>
		[DispId(0x60020001)]
		IDSFileTransferManager FileTransferManager
		{
			[DispId(0x60020001)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Its one call fails with E_FAIL when the mail agent is not running. Through interop, that
		/// failure surfaces as a COMException, so a caller reading the settings must be ready for
		/// one.
		/// </summary>
		[DispId(0x60020002)]
		IDSMailManager MailManager
		{
			[DispId(0x60020002)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Creates the VHD or TrueCrypt image and the backup task that writes into it. The call
		/// returns at once; progress and the end come through pResultHandler.
		/// </summary>
		[DispId(0x60020003)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CreateHDDTask([In] TCreateHDDImage imageParameters, [In] TSetBackupTaskParameters taskParameters, [In] UInt32 dwProcessId, [MarshalAs(UnmanagedType.Interface), In] IDSAsyncResultHandler pResultHandler);

		/// <summary>
		/// As CreateHDDTask, for the existing task bsGuid.
		/// </summary>
		[DispId(0x60020004)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void EditHDDTask([In] TCreateHDDImage imageParameters, [MarshalAs(UnmanagedType.BStr), In] string bsGuid, [In] TSetBackupTaskParameters taskParameters, [In] UInt32 dwProcessId, [MarshalAs(UnmanagedType.Interface), In] IDSAsyncResultHandler pResultHandler);

		/// <summary>
		/// The iSCSI servers the service keeps, by address, zero-based.
		/// </summary>
		[DispId(0x60020005)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetiSCSIServersCount();

		/// <summary>
		/// Valid indexes run from 0 to GetiSCSIServersCount() - 1. For example, a count of 3 allows
		/// 0, 1 and 2. The returned BSTR arrives as a managed string.
		/// </summary>
		[DispId(0x60020006)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetiSCSIServer([In] int nIndex);

		/// <summary>
		/// Asks the server for its targets. The call returns at once; the targets come through
		/// pResultHandler.
		/// </summary>
		[DispId(0x60020007)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DiscoverTargets([MarshalAs(UnmanagedType.BStr), In] string bsServer, [MarshalAs(UnmanagedType.Interface), In] IDSAsyncDiscoverTargetsResultHandler pResultHandler);

		/// <summary>
		/// Asks the target for its LUNs; they come through pResultHandler.
		/// </summary>
		[DispId(0x60020008)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ReportLuns([MarshalAs(UnmanagedType.BStr), In] string bsServer, [MarshalAs(UnmanagedType.BStr), In] string bsTarget, [MarshalAs(UnmanagedType.Interface), In] IDSAsyncReportLunsResultHandler pResultHandler);

		/// <summary>
		/// Connects the target; the end comes through pResultHandler.
		/// </summary>
		[DispId(0x60020009)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LoginTarget([MarshalAs(UnmanagedType.BStr), In] string bsServer, [MarshalAs(UnmanagedType.BStr), In] string bsTarget, [MarshalAs(UnmanagedType.Interface), In] IDSAsyncResultHandler pResultHandler);

		/// <summary>
		/// Takes the same server and target strings and the same kind of result handler as
		/// LoginTarget.
		/// </summary>
		[DispId(0x6002000A)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LogoutTarget([MarshalAs(UnmanagedType.BStr), In] string bsServer, [MarshalAs(UnmanagedType.BStr), In] string bsTarget, [MarshalAs(UnmanagedType.Interface), In] IDSAsyncResultHandler pResultHandler);
	}

	/// <summary>
	/// Reached through IDSBusService.MailManager; it has a single member.
	/// </summary>
	[Guid("D0E9FD40-E1F0-49D5-AEF0-EE46407F439B")]
	[ComImport]
	public interface IDSMailManager
	{
		/// <summary>
		/// Fails with E_FAIL when the mail agent is not running.
		/// </summary>
		[DispId(0x60020000)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetMailParameters(out TMailParameters pParameters);
	}

	/// <summary>
	/// Filled by GetMailParameters. With one int field and Pack = 8, the struct is four bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct TMailParameters
	{
		public int bMailAgentEnabled;
	}

	/// <summary>
	/// The settable part of TBackupTaskParameters, in the same order, plus bStartTask. The b-
	/// fields are int flags, nonzero meaning set.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct TSetBackupTaskParameters
	{
		/// <summary>
		/// Each string field crosses as a BSTR. A null string becomes a null BSTR rather than an
		/// empty one.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string bsName;
		[MarshalAs(UnmanagedType.BStr)]
		public string bsDestination;
		[MarshalAs(UnmanagedType.BStr)]
		public string bsDestinationParam;
		[MarshalAs(UnmanagedType.BStr)]
		public string bsSource;
		[MarshalAs(UnmanagedType.BStr)]
		public string bsSourceExceptions;
		[MarshalAs(UnmanagedType.BStr)]
		public string bsMailAgentGuid;
		[MarshalAs(UnmanagedType.BStr)]
		public string bsMailRecipient;
		/// <summary>
		/// In COM interop a DateTime field marshals as an OLE DATE, an 8-byte floating-point day
		/// count. Times outside its range cannot be carried.
		/// </summary>
		public DateTime startDate;
		/// <summary>
		/// Enum fields cross as their underlying integer type. Reordering their values changes what
		/// the service reads.
		/// </summary>
		public EBackupStartEventType startEventType;
		public EBackupEventType eventType;
		/// <summary>
		/// An 8-byte field. With Pack = 8 it starts on an 8-byte boundary after the two enum
		/// fields.
		/// </summary>
		public Int64 periodMinutes;
		public int bDeleteFilesOnSync;
		public int bAlwaysExecute;
		public int bOverrideFilesOnSync;
		public int bSendMailOnStart;
		public int bSendMailOnFinish;
		public int bSendMailOnFail;
		/// <summary>
		/// The one field beyond the settable part of TBackupTaskParameters. It comes last, after
		/// the fields shared in order.
		/// </summary>
		public int bStartTask;
	}

	/// <summary>
	/// Callback interface registered through IDSBackupManager.AddEventHandler; tasks are named by
	/// their GUID.
	/// </summary>
	[Guid("25047A14-F305-484D-B069-E00B8CB4BB97")]
	[ComImport]
	public interface IDSBackupManagerEvents
	{
		/// <summary>
		/// The agent's model implements this and OnTaskRemoved with empty bodies; only
		/// OnTaskChanged acts there.
		/// </summary>
		[DispId(0x60020000)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnTaskAdded([MarshalAs(UnmanagedType.BStr), In] string bsTaskId);

		[DispId(0x60020001)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnTaskRemoved([MarshalAs(UnmanagedType.BStr), In] string bsTaskId);

		/// <summary>
		/// The agent's model maps ebcSuccessFinish to one text and each value from
		/// ebcFailedCantMount to ebcFailedInvalidPassword to 6085 plus its offset. For example, the
		/// second failure value gives 6086. That arithmetic relies on the failure values staying
		/// contiguous. The model also moves onto the main dispatcher before it reads the task and
		/// shows a balloon.
		/// </summary>
		[DispId(0x60020002)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnTaskChanged([MarshalAs(UnmanagedType.BStr), In] string bsTaskId, [In] EBackupTaskChangingEvent changeType);
	}

	/// <summary>
	/// Callback interface registered through IDSFileTransferManager.AddEventHandler: every device,
	/// transfer, browse, category and backup event of the service, on one object.
	/// </summary>
	[Guid("93A0DCCD-557E-4DB1-AB32-7E5BED970E7D")]
	[ComImport]
	public interface IFileTransferEventsHandler
	{
		/// <summary>
		/// Every event of the service arrives on this one object. A member added, removed or moved
		/// shifts the slot of each later member and breaks every implementer.
		/// </summary>
		[DispId(0x60020000)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnDeviceRemoved([MarshalAs(UnmanagedType.BStr), In] string id);

		[DispId(0x60020001)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnDeviceAdded([In] TNetworkDevice device);

		[DispId(0x60020002)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnDeviceFound([In] TNetworkDevice device);

		[DispId(0x60020003)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnDeviceNotFound([In] int err);

		[DispId(0x60020004)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnDeviceRenamed([MarshalAs(UnmanagedType.BStr), In] string devID, [MarshalAs(UnmanagedType.BStr), In] string devName);

		/// <summary>
		/// taskID ties together the preparing, started, per-file, progress and finished calls of
		/// one sending task. The tray agent keeps such tasks while they run.
		/// </summary>
		[DispId(0x60020005)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnPreparingSendingTask([In] int taskID, [MarshalAs(UnmanagedType.BStr), In] string devName);

		/// <summary>
		/// fileCnt is the task's file count, which TransferTask keeps as FileCount.
		/// </summary>
		[DispId(0x60020006)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnSendingTaskStarted([In] int taskID, [MarshalAs(UnmanagedType.BStr), In] string devName, [In] int fileCnt);

		[DispId(0x60020007)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnFileSendingStarted([In] int taskID, [MarshalAs(UnmanagedType.BStr), In] string path);

		[DispId(0x60020008)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnSendingUpdateProgress([In] int taskID, [In] int value);

		/// <summary>
		/// Reports both the original path and the path the file was saved to, with separate err and
		/// warn codes.
		/// </summary>
		[DispId(0x60020009)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnFileSendingFinished([In] int taskID, [In] int err, [In] int warn, [MarshalAs(UnmanagedType.BStr), In] string originalPath, [MarshalAs(UnmanagedType.BStr), In] string savedToPath);

		/// <summary>
		/// repeat is the only bool parameter of this interface. In COM interop it marshals by
		/// default as a VARIANT_BOOL, while the other flags here are plain ints.
		/// </summary>
		[DispId(0x6002000a)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnSendingTaskFinished([In] int taskID, [In] int err, [In] bool repeat);

		/// <summary>
		/// The receiving side mirrors the sending side: started with a file count, per-file start
		/// and finish, progress, then finished.
		/// </summary>
		[DispId(0x6002000b)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnReceivingTaskStarted([In] int taskID, [MarshalAs(UnmanagedType.BStr), In] string devName, [In] int fileCnt);

		/// <summary>
		/// Besides the final path, the service passes tmpPath for the file while it is still being
		/// received.
		/// </summary>
		[DispId(0x6002000c)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnFileReceivingStarted([In] int taskID, [MarshalAs(UnmanagedType.BStr), In] string path, [MarshalAs(UnmanagedType.BStr), In] string tmpPath);

		[DispId(0x6002000d)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnReceivingUpdateProgress([In] int taskID, [In] int value);

		[DispId(0x6002000e)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnFileReceivingFinished([In] int taskID, [In] int err, [In] int warn, [MarshalAs(UnmanagedType.BStr), In] string path);

		[DispId(0x6002000f)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnReceivingTaskFinished([In] int taskID, [In] int err);

		/// <summary>
		/// Access levels arrive as plain ints, one for browsing and one for transfer.
		/// </summary>
		[DispId(0x60020010)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnAuthDeviceAdded([MarshalAs(UnmanagedType.BStr), In] string devId, [MarshalAs(UnmanagedType.BStr), In] string devName, [In] int browseAccessLevel, [In] int transferAccessLevel);

		[DispId(0x60020011)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnAuthDeviceUpdated([MarshalAs(UnmanagedType.BStr), In] string devId, [MarshalAs(UnmanagedType.BStr), In] string devName, [In] int browseAccLevel, [In] int transferAccLevel);

		[DispId(0x60020012)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnCategoriesRequestStarted([MarshalAs(UnmanagedType.BStr), In] string devId);

		[DispId(0x60020013)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnCategoryFound([MarshalAs(UnmanagedType.BStr), In] string devId, [In] TFSCategory cat);

		[DispId(0x60020014)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnCategoriesRequestFinished([MarshalAs(UnmanagedType.BStr), In] string devId, [MarshalAs(UnmanagedType.BStr), In] string devName, [In] int err);

		[DispId(0x60020015)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnRequestContentStarted([MarshalAs(UnmanagedType.BStr), In] string devID);

		[DispId(0x60020016)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnRequestContentFinished([MarshalAs(UnmanagedType.BStr), In] string devID, [In] TFSList list, [In] int err);

		/// <summary>
		/// The same call, with the same parameters, appears on IFileTransferSmbBrowseEventsHandler,
		/// which is the interface the agent registers through AddSmbBrowseEventsHandler.
		/// </summary>
		[DispId(0x60020017)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnSmbStartedBrowsingMe([MarshalAs(UnmanagedType.BStr), In] string devId, [MarshalAs(UnmanagedType.BStr), In] string devName);

		[DispId(0x60020018)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnSmbFinishedBrowsingMe([MarshalAs(UnmanagedType.BStr), In] string devId, [In] int err);

		[DispId(0x60020019)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnStartedBrowsingSmb([MarshalAs(UnmanagedType.BStr), In] string devId, [MarshalAs(UnmanagedType.BStr), In] string devName);

		[DispId(0x6002001a)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnFinishedBrowsingSmb([MarshalAs(UnmanagedType.BStr), In] string devId, [In] int err);

		[DispId(0x6002001b)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnRemoveFilesStarted([MarshalAs(UnmanagedType.BStr), In] string devId);

		[DispId(0x6002001c)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnFileRemoved([MarshalAs(UnmanagedType.BStr), In] string devId, [In] int err, [MarshalAs(UnmanagedType.BStr), In] string path);

		[DispId(0x6002001d)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnRemoveFilesFinished([MarshalAs(UnmanagedType.BStr), In] string devId, [In] int err);

		[DispId(0x6002001e)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnMkDirStarted([MarshalAs(UnmanagedType.BStr), In] string devId);

		[DispId(0x6002001f)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnMkDirFinished([MarshalAs(UnmanagedType.BStr), In] string devId, [In] int err);

		/// <summary>
		/// A download task uses the same int task ids as sending and receiving tasks.
		/// </summary>
		[DispId(0x60020020)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnDownloadTaskStarted([In] int taskID, [MarshalAs(UnmanagedType.BStr), In] string devName);

		[DispId(0x60020021)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnOpenInAssociatedApp([MarshalAs(UnmanagedType.BStr), In] string fileUri);

		[DispId(0x60020022)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnDownloadTaskFinished([In] int taskID, [In] int err);

		/// <summary>
		/// err belongs to the thumbnail request for forFileUri on device devId.
		/// </summary>
		[DispId(0x60020023)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnThumbnailGot([MarshalAs(UnmanagedType.BStr), In] string devId, [MarshalAs(UnmanagedType.BStr), In] string forFileUri, [MarshalAs(UnmanagedType.BStr), In] string thumbnailPath, [In] int err);

		/// <summary>
		/// Backup creation runs in steps: init started, categories got, init finished. Then task
		/// creation runs with its own started and finished calls.
		/// </summary>
		[DispId(0x60020024)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnBackupCreationInitStarted([MarshalAs(UnmanagedType.BStr), In] string devId);

		[DispId(0x60020025)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnBackupCategoriesGot([MarshalAs(UnmanagedType.BStr), In] string devId, [In] TFTCategoriesList catList, [In] int err);

		[DispId(0x60020026)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnBackupCreationInitFinished([MarshalAs(UnmanagedType.BStr), In] string devId, [MarshalAs(UnmanagedType.BStr), In] string devName, [In] int err);

		[DispId(0x60020027)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnBackupTaskCreationStarted([MarshalAs(UnmanagedType.BStr), In] string devId, [MarshalAs(UnmanagedType.BStr), In] string devName);

		[DispId(0x60020028)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnBackupTaskCreationFinished([MarshalAs(UnmanagedType.BStr), In] string devId, [In] int err);

		[DispId(0x60020029)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnSmbStartedBackupTaskCreation([MarshalAs(UnmanagedType.BStr), In] string devId, [MarshalAs(UnmanagedType.BStr), In] string devName);

		[DispId(0x6002002a)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnSmbFinishedBackupTaskCreation([MarshalAs(UnmanagedType.BStr), In] string devId, [In] int err);

		/// <summary>
		/// Folder requests report their result as a TFSList with an err code, like
		/// OnRequestContentFinished.
		/// </summary>
		[DispId(0x6002002b)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnRequestFoldersStarted([MarshalAs(UnmanagedType.BStr), In] string devId);

		[DispId(0x6002002c)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnRequestFoldersFinished([MarshalAs(UnmanagedType.BStr), In] string devId, [In] TFSList list, [In] int err);

		/// <summary>
		/// Backup tasks on other devices are named by TBackupTaskBaseInfo, the same struct the
		/// agent passes back to CancelBackupTask.
		/// </summary>
		[DispId(0x6002002d)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnBackupTaskRemoved([In] TBackupTaskBaseInfo info);

		[DispId(0x6002002e)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnBackupTaskAdded([In] TBackupTaskInfo info);

		[DispId(0x6002002f)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnBackupTaskCurrentStatusUpdated([In] TBackupTaskBaseInfo info, [In] EBackupTaskStatus status);

		[DispId(0x60020030)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnBackupTaskLastStatusUpdated([In] TBackupTaskBaseInfo info, [In] EBackupTaskChangingEvent status, [In] int err);

		/// <summary>
		/// time arrives as an unsigned 32-bit value.
		/// </summary>
		[DispId(0x60020031)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnBackupTaskLastBackupTimeUpdated([In] TBackupTaskBaseInfo info, [In] uint time);

		[DispId(0x60020032)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnBackupTasksRemoveFinished([In] int err);

		[DispId(0x60020033)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnBackupTaskStarted([In] TBackupTaskBaseInfo info);

		[DispId(0x60020034)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnBackupTaskFinished([In] TBackupTaskBaseInfo info, [In] int err);

		/// <summary>
		/// Sending and receiving progress both carry the task's base info and a TTaskProgressInfo.
		/// </summary>
		[DispId(0x60020035)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnSendingBackupProgress([In] TBackupTaskBaseInfo info, [In] TTaskProgressInfo progress);

		[DispId(0x60020036)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnReceivingBackupProgress([In] TBackupTaskBaseInfo info, [In] TTaskProgressInfo progress);
	}

	/// <summary>
	/// Callback interface set through IDSFileTransferManager.SetAuthHandler; authType carries an
	/// eAuthType value.
	/// </summary>
	[Guid("E6D7B9EB-1C3D-48CB-967E-F9CB999476ED")]
	[ComImport]
	public interface IFileTransferAuthHandler
	{
		/// <summary>
		/// The tray agent's FileTransferHandler is set through SetAuthHandler. Its answer goes back
		/// through TrayBaseApp.AddAuthDevice with the same devId and authType, plus isAuthorize and
		/// isSaveState. When that call throws a COMException, the agent reconnects.
		/// </summary>
		[DispId(0x60020000)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AuthorizeRequest([MarshalAs(UnmanagedType.BStr), In] string devId, [MarshalAs(UnmanagedType.BStr), In] string devName, [MarshalAs(UnmanagedType.BStr), In] string ip, [In] int authType);

		/// <summary>
		/// The request for devId has ended without an answer, and err gives the reason. authType
		/// names which kind of request it was.
		/// </summary>
		[DispId(0x60020001)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnAuthorizeWasStopped([MarshalAs(UnmanagedType.BStr), In] string devId, [MarshalAs(UnmanagedType.BStr), In] string devName, [In] int err, [In] int authType);
	}

	/// <summary>
	/// Callback interface registered through IDSFileTransferManager.AddSmbBrowseEventsHandler.
	/// </summary>
	[Guid("D29C94B3-BB97-4018-AFEB-9F70AD4C1911")]
	[ComImport]
	public interface IFileTransferSmbBrowseEventsHandler
	{
		/// <summary>
		/// While another device browses this one over SMB, the agent can end it through
		/// TrayBaseApp.StopBrowsingMe with the same devId.
		/// </summary>
		[DispId(0x60020000)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnSmbStartedBrowsingMe([MarshalAs(UnmanagedType.BStr), In] string devId, [MarshalAs(UnmanagedType.BStr), In] string devName);

		[DispId(0x60020001)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnSmbFinishedBrowsingMe([MarshalAs(UnmanagedType.BStr), In] string devId, [In] int err);
	}
}

namespace Com
{
	/// <summary>
	/// Container format of an encrypted HDD image.
	/// </summary>
	public enum ECryptFormat
	{
		/// <summary>
		/// The only value. A field of this type that is left zero-initialized therefore reads as
		/// ecfTrueCrypt.
		/// </summary>
		ecfTrueCrypt = 0
	}
}
