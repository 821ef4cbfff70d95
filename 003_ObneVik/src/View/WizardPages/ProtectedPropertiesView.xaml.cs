using System.Windows;
using System.Windows.Controls;
using JalraLia.NET.Common.Interfaces;

namespace ObneVik.View.WizardPages
{
	public partial class ProtectedPropertiesView : UserControl
	{
		/// <summary>
		/// The password page of a protected data project.
		/// </summary>
		public ProtectedPropertiesView()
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
