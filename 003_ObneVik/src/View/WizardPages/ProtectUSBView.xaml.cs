using System.Windows;
using System.Windows.Controls;
using JalraLia.NET.Common.Interfaces;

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

		/// <summary>
		/// A password box cannot be bound: what is typed is copied to the model.
		/// </summary>
		private void Password_Changed(object sender, RoutedEventArgs e)
		{
			var model = (IPasswordSetModel)DataContext;
			model.Password = pbPassword.Password;
			model.PasswordConfirm = pbPasswordConfirm.Password;
		}
	}
}
