using DotNetCommon;
using DotNetCommon.Interfaces;

namespace ObneVik.MainWindow
{
    /// <summary>
    /// Supplies the Ultra application object to BaseApp.BaseMain.
    /// </summary>
    internal class DTLiteUltraAppFactory : IMainAppFactory
    {
        public BaseApp CreateMainApp()
        {
            return new App();
        }
    }
}
