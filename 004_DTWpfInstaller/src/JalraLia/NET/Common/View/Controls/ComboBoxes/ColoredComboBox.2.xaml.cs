namespace JalraLia.NET.Common.View.Controls.ComboBoxes
{
    /// <summary>
    /// Логика взаимодействия для ColoredComboBox.xaml
    /// </summary>
    public partial class ColoredComboBox
    {
        /// <summary>
        /// InitializeComponent loads the XAML part of this class; the base constructor has already
        /// set up the DPI factor and the Loaded handler.
        /// </summary>
        public ColoredComboBox()
            : base()
        {
            InitializeComponent();
        }
    }
}
