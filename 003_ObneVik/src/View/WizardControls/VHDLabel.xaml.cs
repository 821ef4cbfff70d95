using System.Windows;
using System.Windows.Controls;

namespace ObneVik.View.WizardControls
{
	/// <summary>
	/// Interaction logic for VHDLabel.xaml
	/// </summary>
	public partial class VHDLabel : UserControl
	{
		/// <summary>
		/// Only loads the XAML; this class adds no behaviour.
		/// </summary>
		public VHDLabel()
		{
			InitializeComponent();
		}
	}
}
