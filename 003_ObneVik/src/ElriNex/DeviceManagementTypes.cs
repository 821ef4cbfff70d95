/*
 * Declares the COM-facing contract for device and backup management. It has structs for a device
 * record, a disk image creation request and a set of device parameter changes, the enums they use,
 * and imported interfaces. The task-changing calls on IDSBackupManager each take an
 * IDSAsyncResultHandler, whose OnActionProcess receives a percentage and whose OnActionFinished
 * receives an error code. iSCSI target discovery and LUN reporting answer through their own
 * handler callbacks, which hand over collection objects read with GetCount and GetItem. Member
 * order fixes each interface's vtable slots and DispIds identify members for IDispatch callers, so
 * neither may change independently of the native server.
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
public struct TDevice
{
[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsId;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsName;

/// <summary>
/// A zero-initialized TDevice reads as enODD here, because enODD is 0; enNotDefined is -1 and has
/// to be set explicitly.
/// </summary>
public EDeviceType edDeviceType;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsDeviceType;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsDevicePath;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsSource;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsMountedFolder;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsVolumeName;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsMediaLabel;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsInterface;

public TDeviceEmulationType emulationType;

/// <summary>
/// Flags are plain ints, so each takes a fixed 4 bytes in the marshaled layout.
/// </summary>
public int /* int */ bIsAdvancedDevice;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsAttachedId;

public int /* int */ bVirtualDevPriority;

public int /* int */ nDvdRegion;

public int /* int */ bAutoplayNotification;

public int /* int */ bIsWritable;

public int /* int */ bIsiSCSI;

public int /* int */ bWorkAfterEject;

public int /* int */ bIsCrypted;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsPathXML;
}

[StructLayout(LayoutKind.Sequential, Pack=8)]
public struct TCreateHDDImage
{
[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsFileName;

/// <summary>
/// A signed 64-bit size, so values beyond the 32-bit range, such as 5000000000, fit without
/// overflow.
/// </summary>
public Int64 /* __int64 */ nImageSize;

public int /* int */ bDynamicSizeImage;

public int /* int */ bIsFixed;

public int /* int */ bCrypted;

public int /* int */ nHashAlgId;

public int /* int */ nCryptAlgId;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsPassword;

/// <summary>
/// A zero-filled request carries enNone here, since enNone is 0.
/// </summary>
public EHDDFSType formatFS;

public int /* int */ bQuickFormat;

public int /* int */ DriveBootRecord;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsLabel;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsKeyfiles;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsSID;
}

[StructLayout(LayoutKind.Sequential, Pack=8)]
public struct TDeviceParameters
{
/// <summary>
/// Fields come in groups: a bSet int followed by the value or values it names, for example bSetMVR
/// ahead of bsVendor, bsModel and bsRevision.
/// </summary>
public int /* int */ bSetDvdRegion;

public int /* int */ nDvdRegion;

public int /* int */ bSetLetter;

/// <summary>
/// In the marshaled layout cLetter takes one byte at offset 12, after ints at 0, 4 and 8. Three
/// padding bytes follow, so bSetMountFolder starts at 16, and in a 64-bit process bsMountFolder
/// then aligns to 24.
/// </summary>
public sbyte /* byte */ cLetter;

public int /* int */ bSetMountFolder;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsMountFolder;

public int /* int */ bSetAttachment;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ sAttchedDeviceId;

public int /* int */ bVirtualDevicePriority;

public int /* int */ bSetMVR;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsVendor;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsModel;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsRevision;

public int /* int */ bSetAutoplay;

public int /* int */ bAutoplayNotification;

public int /* int */ bSetWorkAfterEject;

public int /* int */ bWorkAfterEject;

public int /* int */ bSetXML;

[MarshalAs(UnmanagedType.BStr)]
public string /* BSTR */ bsPathXML;
}
#endregion StructsBS

///<summary
///Enums
///</summary>


#region EnumsBS
public enum EPostDownloadAction
{
epdaNone = 0,
epdaOpenPartial = 1,
epdaOpenFull = 2,
}

public enum EDeviceType
{
enNotDefined = -1,
enODD = 0,
enHDD = 1,
enUSB = 2,
enOther = 3,
}

public enum EHDDFSType
{
enNone = 0,
enNTFS = 1,
enexFAT = 2,
enFAT = 3,
}

#endregion EnumsBS

///<summary
///Interfaces
///</summary>


#region InterfacesBS
#region IDSiSCSIDiscoveryTargets
[ComImport, Guid("B050EBDA-4BC7-47EC-8BC8-AF4F84A9E748")]
public interface IDSiSCSIDiscoveryTargets
{
/// <summary>
/// These attributes mark the body as supplied by the runtime, which forwards the call to the COM
/// object; because PreserveSig is not set, a failing HRESULT surfaces as an exception.
/// </summary>
[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[DispId(1610743808)]
int /* int */ GetCount();

/// <summary>
/// The item comes back as a BSTR, which the marshaler copies into a managed string.
/// </summary>
[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[DispId(1610743809)]
[return:MarshalAs(UnmanagedType.BStr)]
string /* BSTR */ GetItem([In] int /* int */ Index);
}
#endregion IDSiSCSIDiscoveryTargets

#region IDSAsyncDiscoverTargetsResultHandler
[ComImport, Guid("A4682812-87C8-44E1-9D78-015309FB071B")]
public interface IDSAsyncDiscoverTargetsResultHandler
{
/// <summary>
/// Discovery reports its whole outcome in this one call: an error code, plus a target collection
/// read through GetCount and GetItem.
/// </summary>
[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[DispId(1610743808)]
void OnDiscoverTargetsFinished(
[In] int /* int */ nErrorCode, 
[In, MarshalAs(UnmanagedType.Interface)] IDSiSCSIDiscoveryTargets ppTargets);
}
#endregion IDSAsyncDiscoverTargetsResultHandler

#region IDSiSCSITargetLuns
[ComImport, Guid("EAEE6EB2-EE39-4C8B-96D4-F85581A07490")]
public interface IDSiSCSITargetLuns
{
[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[DispId(1610743808)]
int /* int */ GetCount();

/// <summary>
/// Each LUN entry is returned through out parameters in a single call: the LUN string, its
/// EDeviceType, and three BSTR strings for vendor, model and revision.
/// </summary>
[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[DispId(1610743809)]
void GetItem(
[In] int /* int */ Index, 
[MarshalAs(UnmanagedType.BStr), Out] out string /* BSTR */ pbsLun, 
out EDeviceType pDeviceType, 
[MarshalAs(UnmanagedType.BStr), Out] out string /* BSTR */ pbsVendor, 
[MarshalAs(UnmanagedType.BStr), Out] out string /* BSTR */ pbsModel, 
[MarshalAs(UnmanagedType.BStr), Out] out string /* BSTR */ pbsRevision);
}
#endregion IDSiSCSITargetLuns

#region IDSAsyncReportLunsResultHandler
[ComImport, Guid("42D1D7B0-D19A-4341-B7EB-C77514AB4767")]
public interface IDSAsyncReportLunsResultHandler
{
/// <summary>
/// Works like the discovery handler, but hands over LUNs instead of targets.
/// </summary>
[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[DispId(1610743808)]
void OnReportLunsFinished(
[In] int /* int */ nErrorCode, 
[In, MarshalAs(UnmanagedType.Interface)] IDSiSCSITargetLuns ppLuns);
}
#endregion IDSAsyncReportLunsResultHandler

#region IDSAsyncResultHandler
[ComImport, Guid("72F4D59C-0595-4955-BD1A-0C6EE76A4E85")]
public interface IDSAsyncResultHandler
{
/// <summary>
/// pbIsCanceled is an out parameter, so a managed implementation must assign it on every call; that
/// value goes back to the native caller alongside the progress in nPercent.
/// </summary>
[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[DispId(1610743808)]
void OnActionProcess(
[In] int /* int */ nPercent, 
out int pbIsCanceled);

/// <summary>
/// Receives only the final error code of the request.
/// </summary>
[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[DispId(1610743809)]
void OnActionFinished(
[In] int /* int */ nErrorCode);
}
#endregion IDSAsyncResultHandler

#region IDSBackupManager
[ComImport()]
[Guid("BCF98DF6-2C52-41B3-8999-97D24E444A62")]
public interface IDSBackupManager 
{
[DispId(1610743808)]
int TasksCount
{
[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[DispId(1610743808)]
get;
}

/// <summary>
/// Reads one task by int index into a TBackupTaskParameters, declared with the backup types;
/// GetTaskParametersByGuid fills the same record type by bsGuid instead.
/// </summary>
[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[DispId(1610743810)]
void GetTaskParameters([In] int nTaskIdx, out TBackupTaskParameters pTaskParameters);

[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[DispId(1610743811)]
void GetTaskParametersByGuid([In, MarshalAs(UnmanagedType.BStr)] string bsGuid, out TBackupTaskParameters pTaskParameters);

/// <summary>
/// The parameters struct is passed by value with [In], so anything the callee changes in it is not
/// copied back. pResultHandler supplies the progress and finish callbacks for this request.
/// </summary>
[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[DispId(1610743812)]
void SetTaskParameters(
[In, MarshalAs(UnmanagedType.BStr)] string bsGuid, 
[In] TSetBackupTaskParameters taskParameters, 
[In, MarshalAs(UnmanagedType.Interface)] IDSAsyncResultHandler pResultHandler);

/// <summary>
/// The process id is passed as an unsigned 32-bit value.
/// </summary>
[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[DispId(1610743813)]
void CreateTask(
[In] TSetBackupTaskParameters taskParameters, 
[In] UInt32 dwProcessId, 
[In, MarshalAs(UnmanagedType.Interface)] IDSAsyncResultHandler pResultHandler);

[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[DispId(1610743814)]
void StartTask([In, MarshalAs(UnmanagedType.BStr)] string bsGuid, [In, MarshalAs(UnmanagedType.Interface)] IDSAsyncResultHandler pResultHandler);

[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[DispId(1610743815)]
void EnableTask([In, MarshalAs(UnmanagedType.BStr)] string bsGuid, [In, MarshalAs(UnmanagedType.Interface)] IDSAsyncResultHandler pResultHandler);

[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[DispId(1610743816)]
void DisableTask([In, MarshalAs(UnmanagedType.BStr)] string bsGuid, [In, MarshalAs(UnmanagedType.Interface)] IDSAsyncResultHandler pResultHandler);

[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[DispId(1610743817)]
void RemoveTask([In, MarshalAs(UnmanagedType.BStr)] string bsGuid, [In, MarshalAs(UnmanagedType.Interface)] IDSAsyncResultHandler pResultHandler);

/// <summary>
/// Unlike the per-task calls, these take no bsGuid, only the handler.
/// </summary>
[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[DispId(1610743818)]
void EnableAll([In, MarshalAs(UnmanagedType.Interface)] IDSAsyncResultHandler pResultHandler);

[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[DispId(1610743819)]
void DisableAll([In, MarshalAs(UnmanagedType.Interface)] IDSAsyncResultHandler pResultHandler);

[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[DispId(1610743820)]
void RemoveAll([In, MarshalAs(UnmanagedType.Interface)] IDSAsyncResultHandler pResultHandler);

/// <summary>
/// Paired with RemoveEventHandler below, which takes the same interface type.
/// </summary>
[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[DispId(1610743822)]
void AddEventHandler([In, MarshalAs(UnmanagedType.Interface)] IDSBackupManagerEvents pEventHandler);

[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[DispId(1610743823)]
void RemoveEventHandler([In, MarshalAs(UnmanagedType.Interface)] IDSBackupManagerEvents pEventHandler);
}
#endregion IDSBackupManager

#region IFileTransferServiceEventsHandler
[ComImport, Guid("1A813625-2237-407F-BB9D-0DC029A72632")]
public interface IFileTransferServiceEventsHandler
{
/// <summary>
/// Receives an EFTServiceStatus, declared with the file transfer enums; a zero value there is
/// efsStarted.
/// </summary>
[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[DispId(1610743808)]
void OnServiceStateChanged([In] EFTServiceStatus status);
}
#endregion IFileTransferServiceEventsHandler
#endregion InterfacesBS
}
