/*
 * Creates each wizard page as a WPF UserControl, so shared code can request a page without knowing
 * its concrete view type. There is one method per page, grouped by region.
 */
using System.Windows.Controls;

namespace DotNetCommon.Interfaces
{
	public interface IWizardViewFactory
	{
		#region Create

		/// <summary>
		/// The four Create methods cover the project wizard's audio, data, protected and bootable
		/// pages.
		/// </summary>
		UserControl CreateAudioProjectPage();
		UserControl CreateDataProjectPage();
		UserControl CreateProtectedPropertiesPage();
		UserControl CreateBootablePropertiesPage();

		#endregion

		UserControl CreateEditImageAdvancedOptionsPage();

		#region Other Pages

		UserControl CreateEraseDiscPage();
		UserControl CreateBurnImagePage();
		UserControl CreateConverterPage();
		UserControl CreateCopyDiscPage();
		UserControl CreateRAMDiscPage();
		UserControl CreateTCPage();
		UserControl CreateTCParamsPage();
		UserControl CreateGrabFormatPage();
		UserControl CreateVHDPage();
		UserControl CreateGrabDiscPage();
		UserControl CreateGrabDiscAdvancedParamsPage();
		UserControl CreateProtectUSBPage();
		UserControl CreateBootableUSBPage();
		UserControl CreateScanPCPage();
		UserControl CreateWritableROMPage();

		UserControl CreateProgressPage();

		UserControl CreateAdvancedMountVhdPage();

		UserControl CreateAdvancedMountEmuTypePage();

		#endregion
	}
}
