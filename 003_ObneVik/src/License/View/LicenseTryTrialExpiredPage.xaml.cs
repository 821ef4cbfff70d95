/*
 * Loads the control's XAML content and opens hyperlink targets through EngineHelper.GoUrl, so
 * links work even though the control is not hosted in a navigation frame.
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
    /// Interaction logic for LicenseTryTrialExpiredPage.xaml
    /// </summary>
    public partial class LicenseTryTrialExpiredPage : UserControl
    {
        #region ctors

        public LicenseTryTrialExpiredPage()
        {
            InitializeComponent();
        }

        #endregion

        void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            EngineHelper.GoUrl(e.Uri);
            // Stops the RequestNavigate event from reaching parent elements.
            e.Handled = true;
        }
    }
}
