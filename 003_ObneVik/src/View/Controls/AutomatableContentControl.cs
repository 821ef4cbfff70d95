/*
 * Supplies a custom UI Automation peer so accessibility and UI test tools see this content control
 * as a Button instead of the default control type.
 */
namespace ObneVik.View.Controls
{
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;

    internal class AutomatableContentControl : ContentControl
    {
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new DeviceAutomationPeer(this);
        }

        public class DeviceAutomationPeer : FrameworkElementAutomationPeer

        {
            public DeviceAutomationPeer(FrameworkElement owner)
                : base(owner)
            {
            }

            /// <summary>
            /// Only the reported control type changes; the rest comes from
            /// FrameworkElementAutomationPeer.
            /// </summary>
            protected override AutomationControlType GetAutomationControlTypeCore()
            {
                return AutomationControlType.Button;
            }
        }
    }
}
