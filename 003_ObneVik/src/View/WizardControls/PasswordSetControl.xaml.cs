/*
 * Sends what is typed in two password boxes to an IPasswordSetModel found through DataContext.
 * Both boxes are cleared each time the control is loaded. The checkbox handler sets both model
 * values back to empty.
 */
using System.Windows;
using System.Windows.Controls;
using JalraLia.NET.Common.Interfaces;

namespace ObneVik.View.WizardControls
{
	/// <summary>
	/// Interaction logic for PasswordSetControl.xaml
	/// </summary>
	public partial class PasswordSetControl : UserControl
		{
			/// <summary>
			/// MaxLength defaults to 32.
			/// </summary>
			public static readonly DependencyProperty MaxLengthProperty =
				DependencyProperty.Register("MaxLength", typeof(int), typeof(PasswordSetControl), new PropertyMetadata(32));

			public int MaxLength
			{
				get { return (int)GetValue(MaxLengthProperty); }
				set { SetValue(MaxLengthProperty, value); }
			}

			/// <summary>
			/// This is null when DataContext does not implement IPasswordSetModel, and the handlers
			/// then do nothing.
			/// </summary>
			private IPasswordSetModel Model
			{
				get
				{
					return DataContext as IPasswordSetModel;
				}
			}

			public PasswordSetControl()
			{
				InitializeComponent();
				Loaded += OnLoaded;
			}

			private void ClearPasswords()
			{
				tbPassword.Password = "";
				tbPasswordConfirm.Password = "";
			}

			void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
			{
				ClearPasswords();
			}

			void tbPassword_PasswordChanged(object sender, RoutedEventArgs e)
			{
				if (Model != null)
				{
					Model.Password = tbPassword.Password;
				}
			}

			void tbPassword_PasswordConfirmationChanged(object sender, RoutedEventArgs e)
			{
				if (Model != null)
				{
					Model.PasswordConfirm = tbPasswordConfirm.Password;
				}
			}

			/// <summary>
			/// An empty box is pushed to the model by calling its handler directly, with null
			/// arguments that the handler never reads. A filled box is cleared, and updating the
			/// model is left to its change handler.
			/// </summary>
			private void chkProtectWithPassword_Checked(object sender, RoutedEventArgs e)
			{
				if (tbPassword.Password == string.Empty)
				{
					tbPassword_PasswordChanged(null, null);
				}
				else
				{
					tbPassword.Password = string.Empty;
				}

				if (tbPasswordConfirm.Password == string.Empty)
				{
					tbPassword_PasswordConfirmationChanged(null, null);
				}
				else
				{
					tbPasswordConfirm.Password = string.Empty;
				}
			}

	}
}
