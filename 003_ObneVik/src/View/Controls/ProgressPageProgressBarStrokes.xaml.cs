/*
 * Code-behind for a XAML control; the constructor only loads the markup through
 * InitializeComponent, so the control's content comes entirely from its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace ObneVik.View.Controls
{
    /// <summary>
    /// Interaction logic for ProgressPageProgressBarStrokes.xaml
    /// </summary>
    public partial class ProgressPageProgressBarStrokes
    {
        public ProgressPageProgressBarStrokes()
        {
            InitializeComponent();
        }
    }
}
