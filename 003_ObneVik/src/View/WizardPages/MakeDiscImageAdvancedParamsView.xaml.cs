/*
 * Code-behind of a wizard page control; the constructor does nothing but load its XAML markup.
 */
using System.Windows.Controls;

namespace ObneVik.View.WizardPages
{
    public partial class MakeDiscImageAdvancedParamsView : UserControl
    {
        public MakeDiscImageAdvancedParamsView()
        {
            InitializeComponent();
        }
    }
}
