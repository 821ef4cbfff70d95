using System.Windows;
using System.Windows.Controls;
using DotNetCommon.ViewModel.Wizards.Pages;

namespace ObneVik.View.WizardPages
{
	public partial class DataProjectPageView : UserControl
	{
		/// <summary>
		/// The constructor only loads the XAML; no handlers are attached here.
		/// </summary>
		public DataProjectPageView()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The item chosen in the tree is the project's only selected item.
		/// </summary>
		private void tvProject_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			((BurnDataDiscVM)DataContext).SelectItem(e.NewValue as FSItem, true);
		}
	}
}
