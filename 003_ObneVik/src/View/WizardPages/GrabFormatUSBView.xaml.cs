/*
 * Code-behind whose only work is loading this page's XAML.
 */
using System.Windows.Controls;

namespace ObneVik.View.WizardPages
{
	public partial class GrabFormatUSBView : UserControl
	{
		public GrabFormatUSBView()
		{
			this.InitializeComponent();
		}
	}
}
