using System.Windows.Controls;

namespace ObneVik.View.WizardPages
{
    /// <summary>
    /// Page of a new VHD image; bound to CreateVHDVM.
    /// </summary>
    public partial class CreateVHDView : UserControl
    {
        public CreateVHDView()
        {
            InitializeComponent();
        }
    }
}
