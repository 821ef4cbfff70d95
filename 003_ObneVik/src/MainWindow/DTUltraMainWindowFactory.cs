/*
 * Supplies the application's main window as a new DTUltraMainWindow on each call.
 */
using DotNetCommon;
using DotNetCommon.Interfaces;

namespace ObneVik.MainWindow
{
    internal class DTUltraMainWindowFactory : IMainWindowFactory
    {
        public BaseMainWindow CreateMainWindow()
        {
          return new DTUltraMainWindow();
        }
    }
}
