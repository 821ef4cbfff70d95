using System.Windows;
using DotNetCommon.Utils;
using EngineLib;

namespace DotNetCommon.License
{
	/// <summary>
	/// The licence check a program makes at its start: it reads the engine's licence record and
	/// opens the licence wizard where the record calls for it. A program whose licence still does
	/// not let it run after the wizard is shut down. WPF only queues that end, so the caller
	/// runs nothing more when MayRun is false.
	/// </summary>
	public class DTLicense
	{
		readonly Window _owner;

		public DTLicense(Window owner, bool openOffersWindow = false)
		{
			_owner = owner;
			OpenOffersWindow = openOffersWindow;
			if (!CheckLicense())
				Application.Current.Shutdown();
		}

		/// <summary>
		/// Whether this program shows the engine's offers in a window of their own.
		/// </summary>
		public bool OpenOffersWindow { get; private set; }

		/// <summary>
		/// The result of the last check: false once the licence did not let the program run.
		/// </summary>
		public bool MayRun { get; private set; }

		/// <summary>
		/// Returns false when the program may not run.
		/// </summary>
		public bool CheckLicense()
		{
			var info = new TCheckingResultInfo
			{
				InstanceInfo = EngineHelper.DaemonEngine.GetInstanceInfo(TServiceInfoIndices.siDTLinkURLIndex)
			};
			return MayRun = !new LicenseWizard(ref info, _owner).DoModalLicenseError();
		}
	}
}
