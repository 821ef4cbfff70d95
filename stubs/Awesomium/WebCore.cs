// Stands in for Awesomium.Core (the Awesomium browser renderer, not on NuGet): the web session
// members MountSpace calls. No renderer runs behind them.
namespace Awesomium.Core
{
    public class WebPreferences
    {
        public static WebPreferences Default
        {
            get { return new WebPreferences(); }
        }
    }

    public class WebSession
    {
    }

    public static class WebCore
    {
        public static WebSession CreateWebSession(WebPreferences preferences)
        {
            return new WebSession();
        }
    }
}
