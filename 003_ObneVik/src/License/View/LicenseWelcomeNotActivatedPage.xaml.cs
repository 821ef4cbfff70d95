/*
 * Code-behind that initializes the XAML UI and routes each hyperlink's requested URI to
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
    public partial class LicenseWelcomeNotActivatedPage : UserControl
    {
        #region ctors

        public LicenseWelcomeNotActivatedPage()
        {
            InitializeComponent();
        }

        #endregion

        void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            EngineHelper.GoUrl(e.Uri);
            // Marks the routed event handled so ancestors do not process it again.
            e.Handled = true;
        }
    }
}
