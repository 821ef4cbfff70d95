/*
 * Plain main window that, once loaded and so owning a handle, adds the base class's WndProc as a
 * hook so the agent's registered messages reach it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using DTAgent.App;
using System.Windows.Threading;

namespace DTAgent.Views
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : DTAgentBaseMainWindow
    {
        public MainWindow()
        {
            Loaded += OnLoaded;
            InitializeComponent();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            HwndSource source = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
            source.AddHook(WndProc);
        }

    }
}
