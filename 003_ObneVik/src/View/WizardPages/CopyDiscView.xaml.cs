/*
 * Code-behind of a wizard page control; construction only loads the XAML layout.
 */
using System.Windows.Controls;

namespace ObneVik.View.WizardPages
{
    public partial class CopyDiscView : UserControl
    {
        public CopyDiscView()
        {
            InitializeComponent();
        }
    }
}
