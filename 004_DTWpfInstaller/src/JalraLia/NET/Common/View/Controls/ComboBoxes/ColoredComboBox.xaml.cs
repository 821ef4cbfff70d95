/*
 * Code-behind for a combo box derived from BaseColoredComboBox: the constructor loads its XAML
 * through InitializeComponent, and the class adds LimitPopupWidthToComboBoxWidth, a bool
 * dependency property that defaults to true.
 */
using System.Windows;

namespace JalraLia.NET.Common.View.Controls.ComboBoxes
{
    /// <summary>
    /// Interaction logic for ColoredComboBox.xaml
    /// </summary>
    public partial class ColoredComboBox :BaseColoredComboBox
    {

        public static readonly DependencyProperty LimitPopupWidthToComboBoxWidthProperty = DependencyProperty.Register("LimitPopupWidthToComboBoxWidth", typeof(bool), typeof(ColoredComboBox), new PropertyMetadata(true));
        /// <summary>
        /// XAML and bindings set the dependency property directly, bypassing this setter, so logic
        /// added here would not run for them.
        /// </summary>
        public bool LimitPopupWidthToComboBoxWidth
        {
            get { return (bool)GetValue(LimitPopupWidthToComboBoxWidthProperty); }
            set { SetValue(LimitPopupWidthToComboBoxWidthProperty, value); }
        }

        public ColoredComboBox()
        {
            InitializeComponent();
        }
    }
}
