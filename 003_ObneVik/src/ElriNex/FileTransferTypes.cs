/*
 * Declares the file transfer error codes and the service states that OnServiceStateChanged
 * reports, each using zero for its success or started value.
 */
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
namespace ElriNex
{
///<summary
///Enums
///</summary>


#region EnumsBS
public enum EFTError
{
FT_SUCCESS = 0,
FT_SET_DIR_ERR = 1,
FT_PORT_IN_USE = 2,
}

public enum EFTServiceStatus
{
efsStarted = 0,
efsStopped = 1,
efsFailedInit = 2,
efsStoppedByLicense = 3,
}
#endregion EnumsBS
}
