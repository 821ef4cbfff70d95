/*
 * Swaps in an automation peer that always reports the text block as a control element, so it shows
 * up in the UI Automation control view.
 */
namespace ObneVik.View.Controls
{
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;

    internal class AutomatableTextBlock : TextBlock
    {
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new AutomatableTextBlockAutomationPeer(this);
        }

        private class AutomatableTextBlockAutomationPeer : TextBlockAutomationPeer
        {
            public AutomatableTextBlockAutomationPeer(TextBlock owner)
                : base(owner)
            {
            }

            /// <summary>
            /// Returning true unconditionally overrides whatever the base TextBlock peer would
            /// decide.
            /// </summary>
            protected override bool IsControlElementCore()
            {
                return true;
            }
        }
    }
}
