using System.Windows;
using System.Windows.Controls;

namespace ObneVik.View.WizardPages
{
	public partial class ProtectUSBView : UserControl
	{
		/// <summary>
		/// The constructor only loads the XAML; no handlers are attached here.
		/// </summary>
		public ProtectUSBView()
		{
			this.InitializeComponent();
		}
	}
}
