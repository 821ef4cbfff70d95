using System;

namespace DTAgent.App
{
    public partial class App : TrayBaseApp
    {
        [STAThread]
        public static void Main()
        {
            // As in the app: COM security is set once, before any COM call, so the bus service's
            // callbacks reach the agent.
            CoInitializeSecurity(IntPtr.Zero, -1, IntPtr.Zero, IntPtr.Zero, RpcAuthnLevel.RPC_C_AUTHN_LEVEL_PKT, RpcImpLevel.RPC_C_IMP_LEVEL_IMPERSONATE, IntPtr.Zero, EoAuthnCap.EOAC_NONE, IntPtr.Zero);
            var app = new App();
            app.Init();
            app.Run();
        }

        public override void Init()
        {
            InitializeComponent();
        }
    }
}
