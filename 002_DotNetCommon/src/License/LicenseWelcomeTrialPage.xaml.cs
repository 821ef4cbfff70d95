/*
 * Code-behind for the trial welcome page; once loaded, it focuses one of two close buttons
 * depending on the license type.
 */
using System.Windows.Controls;
using System.Windows;

using JalraLia.NET.Common.Utils;

namespace DotNetCommon.License
{
    public partial class LicenseWelcomeTrialPage : UserControl
    {
        public LicenseWelcomeTrialPage()
        {
            InitializeComponent();

            Loaded += (sender, args) =>
            {
                // DataContext must already be a LicensePage at Loaded time, or this cast throws.
                if (((LicensePage)DataContext).IsSubscriptionLicense)
                {
                    SubscriptionCloseBtn.Focus();
                }
                else
                {
                    CloseBtn.Focus();
                }
            };
        }
    }
}
