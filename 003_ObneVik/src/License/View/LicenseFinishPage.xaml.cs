/*
 * Code-behind for a UserControl that loads its XAML-defined UI and, when a hyperlink asks to
 * navigate, opens the link's address through EngineHelper.GoUrl.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Windows.Media.Animation;
using DotNetCommon.Utils;

namespace ObneVik.License.View
{
    /// <summary>
    /// Interaction logic for LicenseFinishPage.xaml
    /// </summary>
    public partial class LicenseFinishPage : UserControl
    {
        #region ctors

        public LicenseFinishPage()
        {
            InitializeComponent();
        }

        #endregion

        void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            EngineHelper.GoUrl(e.Uri);
            // Marking the event handled stops it from bubbling further up the element tree.
            e.Handled = true;
        }
    }
}
