/*
 * Declares the value types and enums that carry backup task data across a COM boundary.
 * TBackupTaskInfo embeds TBackupTaskBaseInfo as its first field, and TBackupTaskParameters is the
 * record a backup manager writes through its out parameters. The enums supply the schedule, event
 * and status fields of these structs. Every struct is laid out sequentially with 8-byte packing
 * and marshals its strings as BSTRs, so field order and field types must match the native
 * definitions exactly.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
namespace ElriNex
{

///<summary
///Structures
///</summary>


#region StructsBS
[StructLayout(LayoutKind.Sequential, Pack=8)]
public struct TBackupTaskBaseInfo
{
[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsId;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsDestDevId;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsSourceDevId;
}

[StructLayout(LayoutKind.Sequential, Pack=8)]
public struct TBackupTaskInfo
{
/// <summary>
/// Embedded by value, so its three BSTR fields come first in the marshaled layout, ahead of bsName.
/// </summary>
public TBackupTaskBaseInfo baseInfo;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsName;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsDestination;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsSource;

public UInt64 /* unsigned seconds */ creationTime;

public UInt64 /* unsigned seconds */ every;

public int /* int */ days;

public int /* int */ dailyAt;

public UInt64 /* unsigned seconds */ lastSuccTimeBackup;

public UInt64 /* unsigned seconds */ lastTryTimeBackup;

/// <summary>
/// This enum has no member equal to zero, so a default-initialized struct holds an unnamed value
/// here until the native side writes one.
/// </summary>
public EBackupTaskChangingEvent lastStatus;

public int /* int */ lastStatusErr;

public EBackupTaskStatus currStatus;

public int /* int */ currPercentage;

/// <summary>
/// Flags like this are declared as int, so each marshals as a fixed 4-byte value matching the
/// neighbouring int fields.
/// </summary>
public int /* int */ bDeleteOnSync;

public int /* int */ bOverrideOnSync;

public int /* int */ ifCharging;

public int /* int */ isDoNotResendWhenDeleted;

public int /* int */ isDoNotShowNotificationOnPc;

public int /* int */ isStartAfterSave;

public int /* int */ devType;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsConnDeviceInfo;
}

[StructLayout(LayoutKind.Sequential, Pack=8)]
public struct TBackupTasks
{
[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsTasks;
}

[StructLayout(LayoutKind.Sequential, Pack=8)]
public struct TBackupBaseTasks
{
[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsTasks;
}

[StructLayout(LayoutKind.Sequential, Pack=8)]
public struct TBackupTaskParameters
{
[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsName;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsGuid;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsDestination;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsDestinationParam;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsSource;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsSourceExceptions;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsMailAgentGuid;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsMailRecipient;

/// <summary>
/// A DateTime field inside a struct marshals by default as an OLE Automation DATE, an 8-byte
/// double, not as the managed tick count.
/// </summary>
public System.DateTime startDate;

public EBackupStartEventType startEventType;

public EBackupEventType eventType;

public Int64 /* __int64 */ periodMinutes;

public EBackupTaskStatus status;

public EBackupTaskChangingEvent lastStatus;

public int /* int */ backupProgress;

public int /* int */ bDeleteFilesOnSync;

public int /* int */ bAlwaysExecute;

public int /* int */ bOverrideFilesOnSync;

public int /* int */ bSendMailOnStart;

public int /* int */ bSendMailOnFinish;

public int /* int */ bSendMailOnFail;

public UInt64 /* unsigned seconds */ lastTryTimeBackup;
}
#endregion StructsBS

///<summary
///Enums
///</summary>


#region EnumsBS
public enum EBackupEventType
{
/// <summary>
/// Each member is a distinct bit, so an OR such as ebetShutdown | ebetLogout = 5 can be split back
/// into its parts; with no Flags attribute, ToString on 5 yields the bare number.
/// </summary>
ebetShutdown = 1,
ebetSleep = 2,
ebetLogout = 4,
ebetHypernate = 8,
}

public enum EBackupStartEventType
{
eseTimePeriod = 0,
eseEvent = 1,
eseNever = 2,
eseIdle = 3,
}

public enum EBackupTaskChangingEvent
{
/// <summary>
/// The codes fall in two ranges, 1 to 6 and 100 to 106; the upper range holds the failure and
/// cancel members.
/// </summary>
ebcStarted = 1,
ebcSuccessFinish = 2,
ebcPercentChanges = 3,
ebcOtherStatus = 4,
ebcSuccessWithWarn = 5,
ebcNeverFinished = 6,
ebcFailedCantMount = 100,
ebcFailedSourceUnreachable = 101,
ebcFailedDestinationUnreachable = 102,
ebcFailedNoFreeSpace = 103,
ebcFailedBackupProcess = 104,
ebcFailedInvalidPassword = 105,
ebcCanceled = 106,
}

public enum EBackupTaskStatus
{
/// <summary>
/// Zero is ebtsStopped, so a zero-filled status field reads as stopped.
/// </summary>
ebtsStopped = 0,
ebtsWaiting = 1,
ebtsProcessing = 2,
ebtsIdle = 3,
ebtsWaitingForRemote = 4,
}
#endregion EnumsBS
}
