/*
 * Code-behind that only loads this wizard page's XAML, nothing more.
 */
using System.Windows;
using System.Windows.Controls;

namespace ObneVik.View.WizardPages
{
	public partial class BootablePropertiesPageView : UserControl
	{
		public BootablePropertiesPageView()
		{
			this.InitializeComponent();
		}
	}
}
