/*
 * Code-behind of a wizard page control; the constructor only loads XAML.
 */
using System.Windows.Controls;

namespace ObneVik.View.WizardPages
{
    public partial class ProgressPageView : UserControl
    {
        public ProgressPageView()
        {
            InitializeComponent();
        }
    }
}
