/*
 * Code-behind for the not-activated welcome page: it focuses the activate button once loaded and
 * opens clicked hyperlinks through DSUtils.GoUrl.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

using JalraLia.NET.Common.Utils;

namespace DotNetCommon.License
{
    public partial class LicenseWelcomeNotActivatedPage : UserControl
    {
        public LicenseWelcomeNotActivatedPage()
        {
            InitializeComponent();

            Loaded += (sender, args) =>
            {
                ActivateBtn.Focus();
            };
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            DSUtils.GoUrl(e.Uri);
            // Marking the event handled stops any further navigation handling for the link.
            e.Handled = true;
        }
    }
}
