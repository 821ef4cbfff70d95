/*
 * Supplies this app's concrete views for each page that the wizard interface asks for. Every
 * method builds a new control and keeps no state here, so two calls never return the same
 * instance, and the caller owns what it gets.
 */
using System.Windows.Controls;
using DotNetCommon.Interfaces;
using ObneVik.View.WizardPages;

namespace ObneVik.ViewFactories
{
    /// <summary>
    /// The wizard pages of the Ultra app: each method returns a new view of the page it names.
    /// </summary>
    public class DTLiteUltraWizardViewFactory : IWizardViewFactory
    {
        public UserControl CreateAudioProjectPage() { return new AudioProjectPageView(); }

        public UserControl CreateDataProjectPage() { return new DataProjectPageView(); }

        /// <summary>
        /// The view casts its DataContext to IPasswordSetModel whenever a password box changes, so
        /// the caller must set a context of that type first.
        /// </summary>
        public UserControl CreateProtectedPropertiesPage() { return new ProtectedPropertiesView(); }

        public UserControl CreateBootablePropertiesPage() { return new BootablePropertiesPageView(); }

        /// <summary>
        /// The method name and the view's name differ; this is the view the wizard gets for its
        /// advanced edit options.
        /// </summary>
        public UserControl CreateEditImageAdvancedOptionsPage() { return new EditImageSelectModeView(); }

        public UserControl CreateEraseDiscPage() { return new EraseDiscView(); }

        public UserControl CreateBurnImagePage() { return new BurnImageView(); }

        public UserControl CreateConverterPage() { return new ConverterView(); }

        public UserControl CreateCopyDiscPage() { return new CopyDiscView(); }

        public UserControl CreateRAMDiscPage() { return new RAMDiscView(); }

        public UserControl CreateTCPage() { return new CreateTrueCryptImageView(); }

        public UserControl CreateTCParamsPage() { return new CreateTrueCryptImageParamsView(); }

        public UserControl CreateGrabFormatPage() { return new GrabFormatUSBView(); }

        public UserControl CreateVHDPage() { return new CreateVHDView(); }

        /// <summary>
        /// The disc grab page is served by the disc image view.
        /// </summary>
        public UserControl CreateGrabDiscPage() { return new MakeDiscImageView(); }

        public UserControl CreateGrabDiscAdvancedParamsPage() { return new MakeDiscImageAdvancedParamsView(); }

        public UserControl CreateProtectUSBPage() { return new ProtectUSBView(); }

        /// <summary>
        /// Uses the same view type as CreateGrabFormatPage, but each call still builds a separate
        /// instance.
        /// </summary>
        public UserControl CreateBootableUSBPage() { return new GrabFormatUSBView(); }

        public UserControl CreateScanPCPage() { return new ScanPCView(); }

        public UserControl CreateWritableROMPage() { return new WritableROMView(); }

        public UserControl CreateProgressPage() { return new ProgressPageView(); }

        public UserControl CreateAdvancedMountVhdPage() { return new AdvancedMountVhdView(); }

        public UserControl CreateAdvancedMountEmuTypePage() { return new AdvancedMountEmuTypeView(); }
    }
}
