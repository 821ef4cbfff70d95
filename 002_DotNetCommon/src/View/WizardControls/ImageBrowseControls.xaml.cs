/*
 * A user control that carries a path and a browse command between the page model bound to it and
 * its own markup, through two dependency properties; the CLR properties only wrap GetValue and
 * SetValue.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DotNetCommon.View.WizardControls
{
    /// <summary>
    /// A path box and a browse button: Path is the path typed or chosen, BrowseCommand the page
    /// model's browse.
    /// </summary>
    public partial class ImageBrowseControls : UserControl
    {
        /// <summary>
        /// Binds two-way by default, so a typed or chosen path flows back to the model without
        /// Mode=TwoWay; it starts as null.
        /// </summary>
        public static readonly DependencyProperty PathProperty =
            DependencyProperty.Register("Path", typeof(string), typeof(ImageBrowseControls),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty BrowseCommandProperty =
            DependencyProperty.Register("BrowseCommand", typeof(ICommand), typeof(ImageBrowseControls));

        public string Path
        {
            get { return (string)GetValue(PathProperty); }
            set { SetValue(PathProperty, value); }
        }

        public ICommand BrowseCommand
        {
            get { return (ICommand)GetValue(BrowseCommandProperty); }
            set { SetValue(BrowseCommandProperty, value); }
        }

        public ImageBrowseControls()
        {
            InitializeComponent();
        }
    }
}
