/*
 * Code-behind that builds the page from XAML and forwards hyperlink navigation requests to
 * EngineHelper.GoUrl.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Windows.Media.Animation;
using DotNetCommon.Utils;

namespace ObneVik.License.View
{
    public partial class LicenseTrialExpiredPage : UserControl
    {
        #region ctors

        public LicenseTrialExpiredPage()
        {
            InitializeComponent();
        }

        #endregion

        void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // The URI comes from the clicked Hyperlink's NavigateUri.
            EngineHelper.GoUrl(e.Uri);
            // Setting Handled ends event routing here.
            e.Handled = true;
        }
    }
}
