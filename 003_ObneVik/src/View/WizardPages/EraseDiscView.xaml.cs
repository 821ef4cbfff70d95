/*
 * Code-behind of a wizard page control; its constructor only loads XAML.
 */
using System.Windows.Controls;

namespace ObneVik.View.WizardPages
{
    public partial class EraseDiscView : UserControl
    {
        public EraseDiscView()
        {
            InitializeComponent();
        }
    }
}
