/*
 * Two WPF value converters turn wizard-related enum values into icons for XAML bindings. One maps
 * a sidebar filter to its image, and the other maps a wizard project type to its image. Both are
 * markup extensions that hand out one shared static instance. Both look the image up by resource
 * key in the running application's resources, so the icons must be defined there for anything to
 * show. They convert one way only; ConvertBack throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using DotNetCommon.ViewModel.Wizards.Base;
using DTLiteUltraWizardHost = ObneVik.ViewModel.Wizards.DTWizardViewModel;

namespace ObneVik.MainWindow
{
    #region Wizards converter

    /// <summary>
    /// Usable directly in XAML as a markup extension; the attribute declares that the value it
    /// supplies is an IValueConverter.
    /// </summary>
    [MarkupExtensionReturnType(typeof(IValueConverter))]
    public class FilterIconConverter : MarkupExtension, IValueConverter
    {
        #region Variables

        /// <summary>
        /// Shared by every XAML use of this converter; stays null until the first ProvideValue call
        /// creates it.
        /// </summary>
        private static FilterIconConverter _converter;

        #endregion

        /// <summary>
        /// Called by the XAML parser for each use. The first call creates the converter and stores
        /// it, and later calls return that same instance, so all bindings share one converter
        /// object with no per-use state.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
            => _converter ?? (_converter = new FilterIconConverter());

        /// <summary>
        /// Maps a sidebar filter value to its icon, with one resource key per listed filter. A
        /// value that is not a WizardFilter (including null, since the is-test fails for null) or a
        /// filter not listed here falls through to the ICSideBarAll icon. The type, parameter and
        /// culture arguments are not read.
        /// </summary>
        public object Convert(object o, Type type, object parameter, CultureInfo culture)
        {
            if (o is DTLiteUltraWizardHost.WizardFilter)
            {
                var val = (DTLiteUltraWizardHost.WizardFilter)o;
                if (val == DTLiteUltraWizardHost.WizardFilter.wfAdjust)
                {
                    // TryFindResource returns null when the key is missing, and the as-cast yields
                    // null when the resource is not an ImageSource, so a missing icon shows as no
                    // image rather than throwing.
                    return Application.Current.TryFindResource("ToolsSideBarAdjust") as ImageSource;
                }
                if (val == DTLiteUltraWizardHost.WizardFilter.wfFavorits)
                {
                    // The favorites filter is the one listed key without the ToolsSideBar prefix;
                    // it shares the IC prefix with the fallback icon.
                    return Application.Current.TryFindResource("ICSideBarFavorites") as ImageSource;
                }
                if (val == DTLiteUltraWizardHost.WizardFilter.wfConnect)
                {
                    return Application.Current.TryFindResource("ToolsSideBarConnect") as ImageSource;
                }
                if (val == DTLiteUltraWizardHost.WizardFilter.wfCreate)
                {
                    return Application.Current.TryFindResource("ToolsSideBarCreate") as ImageSource;
                }
                if (val == DTLiteUltraWizardHost.WizardFilter.wfBurn)
                {
                    return Application.Current.TryFindResource("ToolsSideBarBurn") as ImageSource;
                }
                if (val == DTLiteUltraWizardHost.WizardFilter.wfProtect)
                {
                    return Application.Current.TryFindResource("ToolsSideBarProtect") as ImageSource;
                }
                if (val == DTLiteUltraWizardHost.WizardFilter.wfMount)
                {
                    return Application.Current.TryFindResource("ToolsSideBarMount") as ImageSource;
                }
                if (val == DTLiteUltraWizardHost.WizardFilter.wfEdit)
                {
                    return Application.Current.TryFindResource("ToolsSideBarEdit") as ImageSource;
                }
                if (val == DTLiteUltraWizardHost.WizardFilter.wfGrab)
                {
                    return Application.Current.TryFindResource("ToolsSideBarGrab") as ImageSource;
                }
                if (val == DTLiteUltraWizardHost.WizardFilter.wfStore)
                {
                    return Application.Current.TryFindResource("ToolsSideBarStore") as ImageSource;
                }
            }

            // Reached for every unmatched input, so the all-tools icon doubles as the default for
            // unknown or null values.
            return Application.Current.TryFindResource("ICSideBarAll") as ImageSource;
        }

        /// <summary>
        /// One-way only: a binding that tries to write an icon back to the source gets a
        /// NotSupportedException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }



    /// <summary>
    /// Declared the same way as FilterIconConverter so XAML can use it inline as a converter.
    /// </summary>
    [MarkupExtensionReturnType(typeof(IValueConverter))]
    public class WizardIconConverter : MarkupExtension, IValueConverter
    {
        #region Variables

        /// <summary>
        /// Same lazy shared-instance pattern as the filter converter; this field is separate, so
        /// each converter type caches its own instance.
        /// </summary>
        private static WizardIconConverter _converter;

        #endregion

        public override object ProvideValue(IServiceProvider serviceProvider)
            => _converter ?? (_converter = new WizardIconConverter());

        /// <summary>
        /// Maps a wizard project type to its icon by resource key. Unlike the filter converter,
        /// there is no default icon: a non-ProjectType input, null, or a project type without a
        /// case returns null, which leaves the bound image empty.
        /// </summary>
        public object Convert(object o, Type type, object parameter, CultureInfo culture)
        {
            if (o is ProjectType)
            {
                switch ((ProjectType)o)
                {
                    case ProjectType.wzrtAddStore:
                        return Application.Current.TryFindResource("IcoWizardAddTrueCrypt") as ImageSource;
                    case ProjectType.wzrtAddBDD:
                        return Application.Current.TryFindResource("IcoWizardAddDrive") as ImageSource;
                    case ProjectType.wzrtCnvrtVHD:
                        return Application.Current.TryFindResource("IcoWizardAddVHD") as ImageSource;
                    case ProjectType.wzrtWritableUSB:
                        return Application.Current.TryFindResource("IcoWizardCreateWritable") as ImageSource;
                    case ProjectType.wzrtVirtualDrive:
                        return Application.Current.TryFindResource("IcoWizardCreateRAM") as ImageSource;
                    case ProjectType.wzrtRecordBDA:
                        return Application.Current.TryFindResource("IcoWizardBurnAudio") as ImageSource;
                    case ProjectType.wzrtWriteImageToDisk:
                        return Application.Current.TryFindResource("IcoWizardBurnImage") as ImageSource;
                    case ProjectType.wzrtRecordBDF:
                        return Application.Current.TryFindResource("IcoWizardBurnData") as ImageSource;
                    case ProjectType.wzrtSaveImageFromDisc:
                        return Application.Current.TryFindResource("IcoWizardConvertImage") as ImageSource;
                    case ProjectType.wzrtCopyDisc:
                        return Application.Current.TryFindResource("IcoWizardCopy") as ImageSource;
                    // The create and edit variants of the audio image wizard share one icon, as do
                    // the data image pair further down.
                    case ProjectType.wzrtImageAudioCreateImage:
                        return Application.Current.TryFindResource("IcoWizardAudioImage") as ImageSource;
                    case ProjectType.wzrtImageAudioEditImage:
                        return Application.Current.TryFindResource("IcoWizardAudioImage") as ImageSource;
                    case ProjectType.wzrtBootableUSB:
                        return Application.Current.TryFindResource("IcoWizardBootableUSB") as ImageSource;
                    case ProjectType.wzrtImageDataCreateImage:
                        return Application.Current.TryFindResource("IcoWizardDataImage") as ImageSource;
                    case ProjectType.wzrtImageDataEditImage:
                        return Application.Current.TryFindResource("IcoWizardDataImage") as ImageSource;
                    case ProjectType.wzrtBackup:
                        return Application.Current.TryFindResource("IcoWizardBackupTask") as ImageSource;
                    case ProjectType.wzrtEraseUSB:
                        return Application.Current.TryFindResource("IcoWizardEraseDisc") as ImageSource;
                    case ProjectType.wzrtGrabUsb:
                        return Application.Current.TryFindResource("IcoWizardGrabDisc") as ImageSource;
                    case ProjectType.wzrtProtectUSB:
                        return Application.Current.TryFindResource("IcoWizardProtectUSB") as ImageSource;
                    case ProjectType.wzrtDD:
                        return Application.Current.TryFindResource("IcoWizardGrabFormatUSB") as ImageSource;
                    case ProjectType.wzrtBackupTasks:
                        return Application.Current.TryFindResource("IcoWizardBackupTasks") as ImageSource;
                    case ProjectType.wzrtCatalog:
                        return Application.Current.TryFindResource("IcoWizardImageCatalog") as ImageSource;
                    case ProjectType.wzrtMountImage:
                        return Application.Current.TryFindResource("IcoWizardMountImage") as ImageSource;
                    case ProjectType.wzrtMountVHD:
                        return Application.Current.TryFindResource("IcoWizardMountVHD") as ImageSource;
                    case ProjectType.wzrtPreferencesGeneral:
                        return Application.Current.TryFindResource("IcoWizardPreferencesGeneral") as ImageSource;
                    case ProjectType.wzrtPreferencesConfirm:
                        return Application.Current.TryFindResource("IcoWizardPreferencesConfirmation") as ImageSource;
                    case ProjectType.wzrtPreferencesConnection:
                        return Application.Current.TryFindResource("IcoWizardPreferencesConnection") as ImageSource;
                    case ProjectType.wzrtPreferencesProtect:
                        return Application.Current.TryFindResource("IcoWizardPreferencesCatch") as ImageSource;
                    case ProjectType.wzrtPreferencesMail:
                        return Application.Current.TryFindResource("IcoWizardPreferencesMail") as ImageSource;
                    case ProjectType.wzrtPreferencesExtensionSupport:
                        return Application.Current.TryFindResource("IcoWizardPreferencesIntegration") as ImageSource;
                    case ProjectType.wzrtPreferencesFolders:
                        return Application.Current.TryFindResource("IcoWizardPreferencesFolders") as ImageSource;
                    // Unlisted project types end up at the null return below.
                    default:
                        break;
                }
            }

            return null;
        }

        /// <summary>
        /// Throws for any write-back, so only one-way bindings can use this converter.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
    #endregion
}
