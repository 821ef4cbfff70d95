/*
 * Code-behind that only loads this wizard page's XAML; it adds no handlers, fields or state.
 */
using System.Windows;
using System.Windows.Controls;

namespace ObneVik.View.WizardPages
{
    /// <summary>
    /// Interaction logic for CreateTrueCryptImageView.xaml
    /// </summary>
    public partial class CreateTrueCryptImageView : UserControl
    {
        public CreateTrueCryptImageView()
        {
            InitializeComponent();
        }
    }
}
