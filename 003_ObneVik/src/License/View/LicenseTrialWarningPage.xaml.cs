/*
 * Initializes the XAML-defined controls and handles hyperlink clicks by opening the target address
 * through EngineHelper.GoUrl, marking the request handled.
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
    /// Interaction logic for LicenseTrialWarningPage.xaml
    /// </summary>
    public partial class LicenseTrialWarningPage : UserControl
    {
        #region ctors

        public LicenseTrialWarningPage()
        {
            InitializeComponent();
        }

        #endregion

        void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            EngineHelper.GoUrl(e.Uri);
            // Without this, the RequestNavigate routed event would keep bubbling to ancestor
            // elements.
            e.Handled = true;
        }
    }
}
