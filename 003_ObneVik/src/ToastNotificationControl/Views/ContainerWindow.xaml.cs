using System.Linq;
using System.Windows;
using ToastNotificationControl.ViewModels;

namespace ToastNotificationControl.Views
{
    /// <summary>
    /// One toast, at the bottom right of the work area above the toasts opened before it; it
    /// closes when its task is closed.
    /// </summary>
    public partial class ContainerWindow : Window
    {
        public ContainerWindow(ContainerWindowBaseVM model)
        {
            InitializeComponent();
            DataContext = model;
            model.Task.PropertyChanged += (s, e) =>
            {
                if (model.Task.IsClosed)
                    Close();
            };
            SizeChanged += (s, e) =>
            {
                Left = SystemParameters.WorkArea.Right - ActualWidth;
                Top = SystemParameters.WorkArea.Bottom - ActualHeight - Application.Current.Windows.OfType<ContainerWindow>()
                    .TakeWhile(w => w != this).Sum(w => w.ActualHeight);
            };
        }
    }
}
