using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace JalraLia.NET.Common.View.SecondaryWindows.Base
{
    /// <summary>
    /// Base of the small dialogs: sized to content, centred on the owner, closed by Escape while
    /// IsEscCloseEnabled, and able to raise PropertyChanged for its own bindings.
    /// </summary>
    public class BaseSecondaryWindow : Window, INotifyPropertyChanged
    {
        public BaseSecondaryWindow()
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            ShowInTaskbar = false;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            KeyDown += WindowKeyDown;
        }

        public bool IsEscCloseEnabled { get; set; } = true;

        protected virtual void WindowKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape && IsEscCloseEnabled)
                Close();
        }

        protected virtual void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
