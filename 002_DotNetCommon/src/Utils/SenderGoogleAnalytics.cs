using System;
using System.Configuration;
using System.Net;
using System.Threading;
using JalraLia.NET.Common.Utils;

namespace DotNetCommon.Utils
{
    /// <summary>
    /// Sends usage events to the analytics address named by the "AnalyticsUrl" setting. The send
    /// runs in the background and a failed send is ignored; with no address nothing is sent.
    /// </summary>
    public static class SenderGoogleAnalytics
    {
        public static void SendMessageEvent(string category, string action, string label, uint value)
        {
            var address = ConfigurationManager.AppSettings["AnalyticsUrl"];
            if (string.IsNullOrEmpty(address))
                return;

            var clientId = RegistryHelper.GetString(RegistryHelper.ANALYTICS_NAMESPACE, "ClientId", null);
            if (clientId == null)
            {
                clientId = Guid.NewGuid().ToString();
                RegistryHelper.SetString(RegistryHelper.ANALYTICS_NAMESPACE, "ClientId", clientId);
            }

            var body = "v=1&t=event&tid=" + Uri.EscapeDataString(AnalyticsStrings.ANALYTICS_ID_GOOGLE_ANALYTICS_ACCOUNT)
                       + "&cid=" + clientId + "&ec=" + Uri.EscapeDataString(category ?? "")
                       + "&ea=" + Uri.EscapeDataString(action ?? "") + "&el=" + Uri.EscapeDataString(label ?? "")
                       + "&ev=" + value;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try
                {
                    using (var client = new WebClient())
                        client.UploadString(address, body);
                }
                catch (Exception)
                {
                }
            });
        }
    }
}
