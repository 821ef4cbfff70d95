using System;
using System.Runtime.InteropServices;
using System.Windows;
using DotNetCommon;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils.Clases;
using JalraLia.NET.Common.View.SecondaryWindows.DTMessageBox;

namespace ObneVik.ViewModel
{
    /// <summary>
    /// Mounts images on the engine's virtual drives for the main window.
    /// </summary>
    public class DevicesViewModel : NotifyPropertyChangedObject
    {
        /// <summary>
        /// Mounts the image, or opens the advanced mount wizard for it. onMounted is told whether
        /// the mount succeeded; a failed mount is shown to the user when showError is set.
        /// </summary>
        public void Mount(string imagePath, bool advancedMount, Action<bool> onMounted, bool showError)
        {
            if (advancedMount)
            {
                MainWindowViewModel.Instance.WizardHost.CreateAdvancedMountWizard(imagePath);
                return;
            }

            bool mounted;
            try
            {
                BaseApp.daemonEngine.GetDeviceManager().MountImage(imagePath, 0);
                mounted = true;
                DTLiteUltraBaseApp.OnImageMountStateChanged(imagePath);
            }
            catch (COMException)
            {
                mounted = false;
                if (showError)
                    DTMessageBox.Show(DTLocalization.GetString(64003) + "\n" + imagePath, MessageBoxButton.OK, MessageBoxImage.Error);
            }

            onMounted?.Invoke(mounted);
        }
    }
}
