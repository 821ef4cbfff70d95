using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using DotNetCommon.ViewModel.Wizards.Base;

namespace DotNetCommon
{
    /// <summary>
    /// Main window of a program built on BaseApp: it holds the strip of running-operation progress
    /// bars, shows or hides the wizard panel on request and passes on Windows' device changes.
    /// </summary>
    public abstract class BaseMainWindow : Window
    {
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            HwndSource.FromHwnd(new WindowInteropHelper(this).Handle).AddHook(WndProc);
        }

        /// <summary>
        /// WM_DEVICECHANGE with DBT_DEVICEARRIVAL or DBT_DEVICEREMOVECOMPLETE: a device, stick or
        /// disc came or went.
        /// </summary>
        private static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == 0x0219 && (wParam.ToInt32() == 0x8000 || wParam.ToInt32() == 0x8004))
                BaseApp.FireDeviceChanged();
            return IntPtr.Zero;
        }

        public abstract ItemsControl ProgressbarHost { get; }

        public abstract void RequestShowWizard(ProjectType wizardType);

        public abstract void RequestHideWizard(ProjectType wizardType, bool resetWizard = false);
    }
}
