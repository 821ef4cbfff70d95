using System;
using DotNetCommon.Utils;
using ElriNex;

namespace DotNetCommon.App
{
    /// <summary>
    /// Application base of the programs that use the bus service. The service object is created at
    /// start-up from the "BusService" setting; its file-transfer manager serves the network devices.
    /// </summary>
    public abstract class BaseDSServiceApp : BaseApp
    {
        public static IDSBusService dsBusService;
        public static IDSFileTransferManager networkDeviceManager;

        /// <summary>
        /// Raised after the service was connected again, so that parts can register their
        /// handlers with the new service objects.
        /// </summary>
        public static event Action onServiceStoppedEvent;

        protected override void StartServices()
        {
            ConnectService();
        }

        private static void ConnectService()
        {
            dsBusService = (IDSBusService)EngineHelper.CreateFromSetting("BusService");
            networkDeviceManager = dsBusService.FileTransferManager;
        }

        /// <summary>
        /// Called when a service call failed because the service went away: connects again and
        /// tells the parts that registered handlers.
        /// </summary>
        public static void OnServiceStopped()
        {
            ConnectService();
            onServiceStoppedEvent?.Invoke();
        }
    }
}
