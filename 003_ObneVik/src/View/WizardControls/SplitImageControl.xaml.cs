using System.Windows;
using System.Windows.Controls;

namespace ObneVik.View.WizardControls
{
	/// <summary>
	/// Interaction logic for SplitImageControl.xaml
	/// </summary>
	public partial class SplitImageControl : UserControl
	{
		/// <summary>
		/// Only loads the XAML; this class adds no behaviour.
		/// </summary>
		public SplitImageControl()
		{
			InitializeComponent ();
		}

	}
}
