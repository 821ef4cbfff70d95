/*
 * Code-behind of a wizard page control; the constructor just loads its XAML.
 */
using System.Windows.Controls;

namespace ObneVik.View.WizardPages
{
    public partial class WritableROMView : UserControl
    {
        public WritableROMView()
        {
            InitializeComponent();
        }
    }
}
