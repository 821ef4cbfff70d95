using System;
using System.Configuration;
using Awesomium.Windows.Controls;

namespace ObneVik.MountSpace
{
    /// <summary>
    /// Talks to the Mount Space web widget that MountSpaceView hosts in its web control.
    /// </summary>
    public class MountSpaceInteraction
    {
        public static readonly MountSpaceInteraction InteractionObject = new MountSpaceInteraction();

        public WebControl AwesomeControl { get; set; }

        /// <summary>
        /// Loads the widget page named by the "MountSpaceUrl" setting; an empty setting loads none.
        /// </summary>
        public void InitAwesomiumControl()
        {
            var address = ConfigurationManager.AppSettings["MountSpaceUrl"];
            if (!String.IsNullOrEmpty(address))
                AwesomeControl.Source = new Uri(address);
        }

        /// <summary>
        /// Calls the page's global function of that name, with no arguments.
        /// </summary>
        public void InvokeWindowScript(string functionName)
        {
            AwesomeControl.ExecuteJavascript("window." + functionName + "();");
        }
    }
}
