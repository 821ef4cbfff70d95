/*
 * Code-behind of a wizard page control; construction only loads its XAML.
 */
using System.Windows.Controls;

namespace ObneVik.View.WizardPages
{
    public partial class ScanPCView : UserControl
    {
        public ScanPCView()
        {
            InitializeComponent();
        }
    }
}
