/*
 * Declares the managed side of a COM file-transfer service: one manager interface that the agent
 * calls, a set of callback interfaces the service calls back on, and the structs and enums that
 * cross the boundary by value. A caller registers its handler objects through the manager's Add
 * and Set methods and removes the same objects through the Remove methods. The service then
 * reports task, file and backup events by calling those objects. The task and file progress
 * handlers are registered per task number and pass a TTaskIdent back with every event. The structs
 * use sequential layout with Pack = 8 and marshal their strings as BSTR pointers, so field order
 * and types fix the byte offsets that both sides read.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace ElriNex {
   /// <summary>
   /// ComImport marks this as the service's interface. The runtime matches it to the service's
   /// object by this GUID, so the GUID must
   /// stay exactly as the service registers it. Changing it breaks every cast of a service object
   /// to this interface.
   /// </summary>
   [Guid("945C6F4C-5919-4D6A-89A3-AE1D3C2FA476")]
   [ComImport]
   public interface IDSFileTransferManager
   {

      /// <summary>
      /// True если ветка с работой над FT в данный момент занята, т.е. выполнение задачи не возвращено вызывающей
      /// функции.
      /// </summary>
      [DispId(0x60020000)]
      bool IsBusy
      {
         // The accessor repeats the property's DispId, which only matters for IDispatch late
         // binding. InternalCall means the method has no managed body, and the runtime forwards
         // the call to the COM object. The interface has no InterfaceType attribute, so it is
         // treated as dual. Calls through it go by vtable slot in declaration order, so moving or
         // inserting members ahead of this one shifts every later slot.
         [DispId(0x60020000)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         get;
      }

      /// <summary>
      /// Текущее состояние сервиса File Transfer Service
      /// </summary>
      [DispId(0x60020003)]
      EFTServiceStatus ServiceStatus
      {
         // The getter returns the status enum as a plain integer across COM. A number that the
         // enum does not name still arrives as that number, without any error. As with IsBusy, the
         // position of this property in the declaration order is its vtable slot.
         [DispId(0x60020003)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         get;
      }

      /// <summary>
      /// Подключает обработчик авторизации
      /// </summary>
      /// <param name="pAuthHandler">Обработчик</param>
      [DispId(0x60020008)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void SetAuthHandler([MarshalAs(UnmanagedType.Interface), In] IFileTransferAuthHandler pAuthHandler);

      /// <summary>
      /// AddEventHandler
      /// </summary>
      [DispId(0x60020009)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void AddEventHandler([MarshalAs(UnmanagedType.Interface), In] IFileTransferEventsHandler pEventHandler);

      /// <summary>
      /// SetServiceHandler
      /// </summary>
      [DispId(0x6002000a)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void SetServiceHandler([MarshalAs(UnmanagedType.Interface), In] IFileTransferServiceEventsHandler pEventHandler);

      /// <summary>
      /// AddBackupExecutionEventsHandler
      /// </summary>
      [DispId(0x6002000f)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void AddBackupExecutionEventsHandler([MarshalAs(UnmanagedType.Interface), In] IFileTransferBackupExecutionEventsHandler pEventHandler);

      /// <summary>
      /// AddBackupManagingEventsHandler
      /// </summary>
      [DispId(0x60020010)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void AddBackupManagingEventsHandler([MarshalAs(UnmanagedType.Interface), In] IFileTransferBackupTaskManagingEventsHandler pEventHandler);

      /// <summary>
      /// AddSmbBrowseEventsHandler
      /// </summary>
      [DispId(0x60020013)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void AddSmbBrowseEventsHandler([MarshalAs(UnmanagedType.Interface), In] IFileTransferSmbBrowseEventsHandler pEventHandler);

      /// <summary>
      /// AddTaskProgressEventHandler
      /// </summary>
      [DispId(0x60020014)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void AddTaskProgressEventHandler([MarshalAs(UnmanagedType.Interface), In] IFTTaskProgressEventsHandler pEventHandler, [In] int taskId);

      /// <summary>
      /// AddFileProgressEventHandler
      /// </summary>
      [DispId(0x60020015)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void AddFileProgressEventHandler([MarshalAs(UnmanagedType.Interface), In] IFTFileProgressEventsHandler pEventHandler, [In] int taskId);

      /// <summary>
      /// Отключает обработчик авторизации
      /// </summary>
      /// <param name="pEventHandler">Обработчик</param>
      [DispId(0x60020017)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void RemoveAuthHandler([MarshalAs(UnmanagedType.Interface), In] IFileTransferAuthHandler pEventHandler);

      /// <summary>
      /// RemoveServiceHandler
      /// </summary>
      [DispId(0x60020019)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void RemoveServiceHandler([MarshalAs(UnmanagedType.Interface), In] IFileTransferServiceEventsHandler pEventHandler);

      /// <summary>
      /// RemoveBackupExecutionEventsHandler
      /// </summary>
      [DispId(0x6002001e)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void RemoveBackupExecutionEventsHandler([MarshalAs(UnmanagedType.Interface), In] IFileTransferBackupExecutionEventsHandler pEventHandler);

      /// <summary>
      /// RemoveBackupManagingEventsHandler
      /// </summary>
      [DispId(0x6002001f)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void RemoveBackupManagingEventsHandler([MarshalAs(UnmanagedType.Interface), In] IFileTransferBackupTaskManagingEventsHandler pEventHandler);

      /// <summary>
      /// RemoveSmbBrowseEventsHandler
      /// </summary>
      [DispId(0x60020022)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void RemoveSmbBrowseEventsHandler([MarshalAs(UnmanagedType.Interface), In] IFileTransferSmbBrowseEventsHandler pEventHandler);

      /// <summary>
      /// RemoveTaskProgressEventHandler
      /// </summary>
      [DispId(0x60020023)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void RemoveTaskProgressEventHandler([MarshalAs(UnmanagedType.Interface), In] IFTTaskProgressEventsHandler pEventHandler, int taskId);

      /// <summary>
      /// RemoveFileProgressEventHandler
      /// </summary>
      [DispId(0x60020024)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void RemoveFileProgressEventHandler([MarshalAs(UnmanagedType.Interface), In] IFTFileProgressEventsHandler pEventHandler, int taskId);

      /// <summary>
      /// Возвращает параметры File Transfer'а
      /// </summary>
      [DispId(0x60020026)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void GetParameters(out TFTParameters pParameters);
      
      /// <summary>
      /// GetDeviceById
      /// </summary>
      [DispId(0x60020027)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      TNetworkDevice GetDeviceById([MarshalAs(UnmanagedType.BStr), In] string devId);

      /// <summary>
      /// Пытается отменить задачу на отправку\синхронизацию файлов\каталогов
      /// </summary>
      /// <param name="tId">Идентификатор задачи</param>
      [DispId(0x60020034)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void CancelTask([In] TTaskIdent tId);

      /// <summary>
      /// AddAuthDevice
      /// </summary>
      [DispId(0x60020038)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void AddAuthDevice([MarshalAs(UnmanagedType.BStr), In] string devId, [In] int authType, [In] bool isAuthorize, [In] bool isSaveState);

      /// <summary>
      /// UpdateAuthDevice
      /// </summary>
      [DispId(0x60020039)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void UpdateAuthDevice([MarshalAs(UnmanagedType.BStr), In] string devId, [In] int browseAccessLevel, [In] int transferAccessLevel);

      /// <summary>
      /// ResendTask
      /// </summary>
      [DispId(0x6002003c)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void ResendTask([In] int taskId);

      /// <summary>
      /// CancelResend
      /// </summary>
      [DispId(0x6002003d)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void CancelResend([In] int taskId);

      /// <summary>
      /// StopBrowsingMe
      /// </summary>
      [DispId(0x60020041)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void StopBrowsingMe([MarshalAs(UnmanagedType.BStr), In] string devId);

      /// <summary>
      /// CommitBackupTask
      /// </summary>
      [DispId(0x60020050)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void CommitBackupTask([In] TBackupTaskInfo task);

      /// <summary>
      /// FinishBackupTaskCreation
      /// </summary>
      [DispId(0x60020051)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void FinishBackupTaskCreation([MarshalAs(UnmanagedType.BStr), In] string devId);

      /// <summary>
      /// StartBackupTaskNow
      /// </summary>
      [DispId(0x60020052)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void StartBackupTaskNow([In] TBackupTaskBaseInfo info);

      /// <summary>
      /// CancelBackupTask
      /// </summary>
      [DispId(0x60020053)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void CancelBackupTask([In] TBackupTaskBaseInfo __MIDL__IDSFileTransferManager0003);

      /// <summary>
      /// GetBackupTasks
      /// </summary>
      [DispId(0x60020054)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      string GetBackupTasks();

      /// <summary>
      /// RemoveBackupTasks
      /// </summary>
      [DispId(0x60020055)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void RemoveBackupTasks([In] TBackupBaseTasks tasks);

      /// <summary>
      /// GetBackupTaskById
      /// </summary>
      [DispId(0x60020056)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      TBackupTaskInfo GetBackupTaskById([In] TBackupTaskBaseInfo __MIDL__IDSFileTransferManager0004);

      /// <summary>
      /// GetBackupTaskLog
      /// </summary>
      [DispId(0x60020057)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      string GetBackupTaskLog([In] TBackupTaskBaseInfo info);

      /// <summary>
      /// RequestFolders: asks the device for the content of its folder; the answer comes through
      /// OnRequestFoldersStarted and OnRequestFoldersFinished.
      /// </summary>
      [DispId(0x60020058)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void RequestFolders([MarshalAs(UnmanagedType.BStr), In] string devId, [MarshalAs(UnmanagedType.BStr), In] string path);
   }

   /// <summary>
   /// This is a callback interface for per-file events of one task. A managed class implements it
   /// and passes the instance to AddFileProgressEventHandler together with a task number, and later
   /// passes the same instance and number to RemoveFileProgressEventHandler. Sending and receiving
   /// each have a started/finished pair. The sending finish passes two TFSItem structs by value,
   /// while the receiving finish passes the saved path and a formatted path as strings. Both finish
   /// events carry err and warn integers, whose values this code does not interpret. The GUID and
   /// member order must match what the service expects, or its calls land on the wrong method.
   /// </summary>
   [Guid("B7C5026D-7E45-48D9-9984-D1F870B763F6")]
   [ComImport]
   public interface IFTFileProgressEventsHandler
   {

      /// <summary>
      /// OnFileSendingStarted
      /// </summary>
      [DispId(0x60020000)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void OnFileSendingStarted([In] TTaskIdent taskId, [MarshalAs(UnmanagedType.BStr), In] string Path);

      /// <summary>
      /// OnFileSendingFinished
      /// </summary>
      [DispId(0x60020001)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void OnFileSendingFinished([In] TTaskIdent taskId, [In] int err, [In] int warn, [In] TFSItem oldItem, [In] TFSItem newItem);

      /// <summary>
      /// OnFileReceivingStarted
      /// </summary>
      [DispId(0x60020002)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void OnFileReceivingStarted([In] TTaskIdent taskId, [MarshalAs(UnmanagedType.BStr), In] string Path, [MarshalAs(UnmanagedType.BStr), In] string tmpPath);

      /// <summary>
      /// OnFileReceivingFinished
      /// </summary>
      [DispId(0x60020003)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void OnFileReceivingFinished([In] TTaskIdent taskId, [In] int err, [In] int warn, [MarshalAs(UnmanagedType.BStr), In] string savedToPath, [MarshalAs(UnmanagedType.BStr), In] string FormattedPath);

   }

   /// <summary>
   /// This is a callback interface for whole-task events. It is registered per task number through
   /// AddTaskProgressEventHandler, but every event identifies the task with the full TTaskIdent
   /// pair of number and device id. Sending has an extra preparing stage before started, and its
   /// finish reports the repeat and isInitiator flags alongside err. Receiving goes from started
   /// straight to progress and finish, with only an err value. The fileCnt argument arrives with
   /// the started events, before any progress event for that task.
   /// </summary>
   [Guid("E309BBE8-C53E-40FD-88BE-2E3108563984")]
   [ComImport]
   public interface IFTTaskProgressEventsHandler
   {

      /// <summary>
      /// OnPreparingSendingTask
      /// </summary>
      [DispId(0x60020000)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void OnPreparingSendingTask([In] TTaskIdent taskId, [MarshalAs(UnmanagedType.BStr), In] string devName);

      /// <summary>
      /// OnSendingTaskStarted
      /// </summary>
      [DispId(0x60020001)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void OnSendingTaskStarted([In] TTaskIdent taskId, [MarshalAs(UnmanagedType.BStr), In] string devName, [In] int fileCnt);

      /// <summary>
      /// OnSendingTaskProgress
      /// </summary>
      [DispId(0x60020002)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void OnSendingTaskProgress([In] TTaskIdent taskId, [In] TTaskProgressInfo progress);

      /// <summary>
      /// OnSendingTaskFinished
      /// </summary>
      [DispId(0x60020003)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void OnSendingTaskFinished([In] TTaskIdent taskId, [In] int err, [In] bool repeat, [In] bool isInitiator);

      /// <summary>
      /// OnReceivingTaskStarted
      /// </summary>
      [DispId(0x60020004)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void OnReceivingTaskStarted([In] TTaskIdent taskId, [MarshalAs(UnmanagedType.BStr), In] string devName, [In] int fileCnt);

      /// <summary>
      /// OnReceivingTaskProgress
      /// </summary>
      [DispId(0x60020005)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void OnReceivingTaskProgress([In] TTaskIdent taskId, [In] TTaskProgressInfo progress);

      /// <summary>
      /// OnReceivingTaskFinished
      /// </summary>
      [DispId(0x60020006)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void OnReceivingTaskFinished([In] TTaskIdent taskId, [In] int err);
   }

   /// <summary>
   /// GetParameters fills this struct through an out parameter. Sequential layout with Pack = 8
   /// means fields sit in declaration order at their natural alignment, capped at 8 bytes.
   /// Reordering, adding or retyping a field moves the offsets the service writes to.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Pack = 8)]
   public struct TFTParameters
   {
      /// <summary>
      /// A BSTR field is a single pointer in the native struct: 8 bytes on a 64-bit process and 4
      /// bytes on a 32-bit one. On the managed side it reads as a string.
      /// </summary>
      [MarshalAs(UnmanagedType.BStr)]
      public string bsDevName;
      [MarshalAs(UnmanagedType.BStr)]
      public string bsStorage;
      /// <summary>
      /// On 64-bit, port and showNamespace are two 4-byte ints that share one 8-byte slot after the
      /// two pointers, at offsets 16 and 20, so bsDevicesAuth starts at 24. Removing one of them
      /// would leave 4 bytes of padding before the next pointer and would not shift it.
      /// </summary>
      public int port;
      /// <summary>
      /// This field is declared as int, so the raw four-byte value is copied as is. Any test on it
      /// has to compare that number in the caller.
      /// </summary>
      public int showNamespace;
      /// <summary>
      /// This and the two following strings are marshalled the same way as bsDevName. Each is a
      /// pointer slot in the native layout, and any structure inside the text is left to the code
      /// that reads it.
      /// </summary>
      [MarshalAs(UnmanagedType.BStr)]
      public string bsDevicesAuth;
      [MarshalAs(UnmanagedType.BStr)]
      public string bsInterface;
      [MarshalAs(UnmanagedType.BStr)]
      public string bsSharedFolders;
   }

   /// <summary>
   /// This struct describes one file-system entry, received by value as the old and new item in
   /// OnFileSendingFinished. Worked layout on 64-bit: the four BSTR pointers fill 0–31, Lmd sits at
   /// 32, Size at 40 and IsFolder at 48, and the total is padded to 56. On 32-bit the pointers fill
   /// 0–15, the two ulongs sit at 16 and 24, IsFolder at 32, and the total is 40.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Pack = 8)]
   public struct TFSItem
   {
      [MarshalAs(UnmanagedType.BStr)]
      public string Name;
      [MarshalAs(UnmanagedType.BStr)]
      public string Path;
      [MarshalAs(UnmanagedType.BStr)]
      public string RelPathWithFileName;
      [MarshalAs(UnmanagedType.BStr)]
      public string FormattedPath;
      /// <summary>
      /// This is an unsigned 64-bit value copied without conversion. The code does not define its
      /// unit or epoch here.
      /// </summary>
      public ulong Lmd;
      public ulong Size;
      /// <summary>
      /// This flag is an int, not a bool, so the marshaller copies four bytes unchanged. Its
      /// trailing position is why the struct gets 4 bytes of end padding under Pack = 8.
      /// </summary>
      public int IsFolder;
   }

   /// <summary>
   /// This struct names a task by two parts: the task number and the device id. CancelTask and
   /// every task and file progress event use it, while the Add and Remove progress-handler methods
   /// take only the number. Worked layout on 64-bit: taskId at 0, 4 bytes of padding, bsDevId at 8,
   /// total 16. On 32-bit: 0 and 4, total 8.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Pack = 8)]
   public struct TTaskIdent
   {
      /// <summary>
      /// int taskId
      /// </summary>
      public int taskId;
      /// <summary>
      /// BSTR bsDevId
      /// </summary>
      [MarshalAs(UnmanagedType.BStr)]
      public string bsDevId;
   }

   /// <summary>
   /// This is a callback interface for changes to the set of backup tasks and their recorded state.
   /// It is registered with AddBackupManagingEventsHandler and removed with
   /// RemoveBackupManagingEventsHandler. Most events identify the task with TBackupTaskBaseInfo,
   /// but OnBackupTaskAdded passes the full TBackupTaskInfo. OnBackupTasksRemoveFinished passes
   /// only an err value and no task. The time argument of the last-backup event is a raw uint with
   /// no conversion here.
   /// </summary>
   [Guid("9BBF9FDB-B11E-44A2-B43A-43DFC1186540")]
   [ComImport]
   public interface IFileTransferBackupTaskManagingEventsHandler
   {

      /// <summary>
      /// OnBackupTaskRemoved
      /// </summary>
      [DispId(0x60020000)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void OnBackupTaskRemoved([In] TBackupTaskBaseInfo info);

      /// <summary>
      /// OnBackupTaskAdded
      /// </summary>
      [DispId(0x60020001)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void OnBackupTaskAdded([In] TBackupTaskInfo task);

      /// <summary>
      /// OnBackupTaskCurrentStatusUpdated
      /// </summary>
      [DispId(0x60020002)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void OnBackupTaskCurrentStatusUpdated([In] TBackupTaskBaseInfo info, [In] EBackupTaskStatus status);

      /// <summary>
      /// OnBackupTaskLastStatusUpdated
      /// </summary>
      [DispId(0x60020003)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void OnBackupTaskLastStatusUpdated([In] TBackupTaskBaseInfo __MIDL__IFileTransferBackupTaskManagingEventsHandler0000, [In] EBackupTaskChangingEvent status, [In] int err);

      /// <summary>
      /// OnBackupTaskLastBackupTimeUpdated
      /// </summary>
      [DispId(0x60020004)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void OnBackupTaskLastBackupTimeUpdated([In] TBackupTaskBaseInfo __MIDL__IFileTransferBackupTaskManagingEventsHandler0001, [In] uint time);

      /// <summary>
      /// OnBackupTasksRemoveFinished
      /// </summary>
      [DispId(0x60020005)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void OnBackupTasksRemoveFinished([In] int err);
   }

   /// <summary>
   /// This is a callback interface for running backups. It is registered with
   /// AddBackupExecutionEventsHandler and removed with RemoveBackupExecutionEventsHandler. A run is
   /// reported as started, then any number of sending or receiving progress events carrying
   /// TTaskProgressInfo, then finished with an err value. The enums used by the managing handler do
   /// not appear in these events.
   /// </summary>
   [Guid("C1615FBF-DCBF-4332-B07D-ADEA3C6B0520")]
   [ComImport]
   public interface IFileTransferBackupExecutionEventsHandler
   {

      /// <summary>
      /// OnBackupTaskStarted
      /// </summary>
      [DispId(0x60020000)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void OnBackupTaskStarted([In] TBackupTaskBaseInfo __MIDL__IFileTransferBackupExecutionEventsHandler0000);

      /// <summary>
      /// OnBackupTaskFinished
      /// </summary>
      [DispId(0x60020001)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void OnBackupTaskFinished([In] TBackupTaskBaseInfo __MIDL__IFileTransferBackupExecutionEventsHandler0001, [In] int err);

      /// <summary>
      /// OnSendingBackupProgress
      /// </summary>
      [DispId(0x60020002)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void OnSendingBackupProgress([In] TBackupTaskBaseInfo info, [In] TTaskProgressInfo progress);

      /// <summary>
      /// OnReceivingBackupProgress
      /// </summary>
      [DispId(0x60020003)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void OnReceivingBackupProgress([In] TBackupTaskBaseInfo info, [In] TTaskProgressInfo progress);
   }

   /// <summary>
   /// The values are explicit, so reordering members keeps their numbers. Value 1 is not named:
   /// casting 1 to this type gives an unnamed value whose ToString is "1".
   /// default(TDeviceEmulationType), and so a zero-initialised field, reads as etStandard, not
   /// etNotDefine.
   /// </summary>
   public enum TDeviceEmulationType
   {
      /// <summary>
      /// This is the only negative member. Code that checks for an undefined setting has to compare
      /// against it explicitly, because a zeroed value is etStandard.
      /// </summary>
      etNotDefine = -1,
      etStandard = 0,
      etSCSI = 2,
      etIDE = 3
   }

   /// <summary>
   /// The members are contiguous from 0 to 2. A zero-initialised field therefore reads as ilNone,
   /// and a cast of any other number gives an unnamed value.
   /// </summary>
   public enum TIgnoreLock
   {
      ilNone = 0,
      ilFirst = 1,
      ilAll = 2
   }
}
