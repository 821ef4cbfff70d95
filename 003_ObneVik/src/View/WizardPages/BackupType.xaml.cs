/*
 * Code-behind that only loads this wizard page's XAML.
 */
using System.Windows.Controls;

namespace ObneVik.View.WizardPages
{
	public partial class BackupType : UserControl
	{
		public BackupType()
		{
			this.InitializeComponent();
		}
	}
}
