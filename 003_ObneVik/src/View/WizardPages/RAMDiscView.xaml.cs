/*
 * Code-behind of a wizard page control; its constructor just loads the XAML.
 */
using System.Windows.Controls;

namespace ObneVik.View.WizardPages
{
    public partial class RAMDiscView : UserControl
    {
        public RAMDiscView()
        {
            InitializeComponent();
        }
    }
}
