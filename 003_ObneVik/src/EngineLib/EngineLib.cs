/*
 * Declares the types the engine shares with managed code: the supported image file types, a
 * sequentially laid out instance info struct with fixed-size ushort buffers, and enums for licence
 * type, subscription type and log message kind.
 */
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;


namespace EngineLib
{
	/// <summary>
	/// Members take implicit values 0 to 23 in declaration order, so inserting or reordering
	/// changes the number the file association manager receives.
	/// </summary>
	public enum  SupportedFileType
	{
		ftIso,
		ftVhd,
		ftIsz,
		ftMds,
		ftMdf,
		ftVmdk,
		ftCdi,
		ftBin,
		ftCcd,
		ftCue,
		ftAee,
		ftAeae,
		ftApe,
		ftIcf,
		ftB5t,
		ftBwt,
		ftCdis,
		ftNrg,
		ftIfo,
		ftP2i,
		ftPdi,
		ftVfd,
		ftC2d,
		ftDmg
	}

	/// <summary>
	/// Field order, Pack = 4 and each ByValArray SizeConst together fix the native layout, so
	/// changing any of them changes what the native side reads.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public unsafe struct TInstanceInfo 
	{   
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=33)] 
		public ushort[] Serial; 

		public TLicenseType License;
		public TLicenseType SecondLicenseType;

		[MarshalAs(UnmanagedType.ByValArray,SizeConst=65)]  
		public ushort[] HardwareId; 

		public int TrialDaysLeft; 
		public int VerifiedLicense; 
		public int OEMLicense; 
		public int OEMHardware;

		[MarshalAs(UnmanagedType.ByValArray,SizeConst=256)]  
		public ushort[] Email; 

		[MarshalAs(UnmanagedType.ByValArray,SizeConst=11)] 
		public ushort[] Expires; 

		public TSubscriptionType Subscription; 
		public int SubscriptionDaysLeft; 
		public int IsEmailConfirmed; 
		public int IsLifetime;

		[MarshalAs(UnmanagedType.ByValArray,SizeConst=256)]  
		public ushort[] EmailValidationUrl; 

	}


	public enum  TLicenseType
	{
		ltNotSelected,
		ltFree,
		ltTrial,
		ltPaid,
		/// <summary>
		/// The first four names count up from 0, while ltSubscription is explicitly 8, so 4 to 7
		/// have no name.
		/// </summary>
		ltSubscription = 8
	}


	public enum  TSubscriptionType
	{
		ltsFree,
		ltsPaid
	}


	public enum TMediaProcessLogMessageType
	{
		lmtInformation,
		lmtError
	}
}
