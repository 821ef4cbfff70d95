/*
 * Code-behind for the welcome page, which only loads its XAML layout.
 */
using System.Windows.Controls;

namespace DotNetCommon.License
{
    public partial class LicenseWelcomePage : UserControl
    {
        public LicenseWelcomePage()
        {
            InitializeComponent();
        }
    }
}
