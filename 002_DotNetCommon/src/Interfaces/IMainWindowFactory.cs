/*
 * Two factories, creating the BaseApp and the BaseMainWindow instances respectively.
 */
using System.Windows;

namespace DotNetCommon.Interfaces
{
    public interface IMainAppFactory
    {
        BaseApp CreateMainApp();
    }

    public interface IMainWindowFactory
    {
        BaseMainWindow CreateMainWindow();
    }
}
