/*
 * Code-behind of a wizard page control; its constructor only loads the XAML.
 */
using System.Windows.Controls;

namespace ObneVik.View.WizardPages
{
    public partial class BurnImageView : UserControl
    {
        public BurnImageView()
        {
            InitializeComponent();
        }
    }
}
