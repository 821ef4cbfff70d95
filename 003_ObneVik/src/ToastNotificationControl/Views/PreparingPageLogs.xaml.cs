/*
 * Code-behind that only loads the XAML layout of this page.
 */
using System.Windows.Controls;

namespace ToastNotificationControl.Views
{
    public partial class PreparingPageLogs : UserControl
    {
        public PreparingPageLogs()
        {
            InitializeComponent();
        }
    }
}
