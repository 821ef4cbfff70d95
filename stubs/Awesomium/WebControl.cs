// Stands in for Awesomium.Windows.Controls.WebControl (the Awesomium browser control, not on
// NuGet): a plain control with the members MountSpace calls. It renders no page and runs no script.
using System;
using System.Windows.Controls;
using System.Windows.Markup;
using Awesomium.Core;

[assembly: XmlnsDefinition("http://schemas.awesomium.com/winfx", "Awesomium.Windows.Controls")]

namespace Awesomium.Windows.Controls
{
    public class WebControl : Control
    {
        public WebSession WebSession { get; set; }

        /// <summary>
        /// The address of the page the control shows.
        /// </summary>
        public Uri Source { get; set; }

        public void ExecuteJavascript(string javascript)
        {
        }
    }
}
