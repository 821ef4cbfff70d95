/*
 * Code-behind that only loads this control's XAML layout.
 */
using System.Windows.Controls;

namespace ToastNotificationControl.Views
{
    public partial class FinishPageLogs : UserControl
    {
        public FinishPageLogs()
        {
            InitializeComponent();
        }
    }
}
