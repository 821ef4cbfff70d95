/*
 * Code-behind of a wizard page control; construction just loads its XAML.
 */
using System.Windows.Controls;

namespace ObneVik.View.WizardPages
{
    public partial class MakeDiscImageView : UserControl
    {
        public MakeDiscImageView()
        {
            InitializeComponent();
        }
    }
}
