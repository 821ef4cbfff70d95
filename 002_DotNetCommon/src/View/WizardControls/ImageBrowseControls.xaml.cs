using System.Windows.Controls;

namespace DotNetCommon.View.WizardControls
{
    /// <summary>
    /// A path box and a browse button, bound to the page model's ImagePath and BrowseCommand.
    /// </summary>
    public partial class ImageBrowseControls : UserControl
    {
        public ImageBrowseControls()
        {
            InitializeComponent();
        }
    }
}
