/*
 * Shows a modal prompt that asks whether to replace or keep an existing item and returns the
 * choice as an AddReplaceResult. Show builds the dialog on the main dispatcher, runs it modally
 * and then reads its private _result. The Replace and Leave buttons pick the "All" form of the
 * result when ApplyToAllActions is set. Cancel, Escape and closing the window leave the result as
 * None. Closing the dialog in any way re-shows the previous wait dialog.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using JalraLia.NET.Common.View.SecondaryWindows.Base;
using JalraLia.NET.Common.Utils;
using JalraLia.NET.Common.View.SecondaryWindows.WaitDialog;
using Localization = JalraLia.NET.Common.Localization.DTLocalization;
using System.Windows.Controls;

namespace DotNetCommon.View.SecondaryWindows
{
	public partial class AddReplaceDialog : BaseSecondaryWindow
	{
		/// <summary>
		/// Stays None unless Replace or Leave is clicked, so Cancel, Escape and the close button
		/// all return None.
		/// </summary>
		private AddReplaceResult _result = AddReplaceResult.None;
		private bool _applyToAllActions;

		AddReplaceDialog ( Window owner, string text, bool bFolder )
		{

			InitializeComponent ();
			DataContext = this;

			string Message = "";
			if (bFolder)
			{
				Message = Localization.GetString ( 530 );
				// The folder prompt hides the checkbox below, so with this false a folder can only
				// give Replace or Leave.
				ApplyToAllActions = false;
			}
			else
			{
				Message = Localization.GetString( 4389 );
				// For a file the checkbox starts ticked, so the buttons give ReplaceAll or
				// LeaveAll unless the user unticks it.
				ApplyToAllActions = true;
			}

			// Double quotes are removed from the text, and the name is wrapped in single quotes
			// instead, e.g. text a.iso is put into the message as 'a.iso'.
			Message = Message.Replace("\"", string.Empty);
			string name = "'" + text + "'"; // NOTE - Учитывая разделитель в кавычках более безопасен
			Message = string.Format ( Message, name );

			MessageBoxTitle.Text = (Localization.GetString ( 5010 ) + "!").ToUpperInvariant();
			MessageBoxText.Text = Message;
			Title = "DAEMON Tools Ultra";
			Owner = owner;


			if (bFolder)
			{
				ApplyToAllCheckBox.Visibility = Visibility.Collapsed;
				ReplaceButton.Content = Localization.GetString( 9199 );
				LeaveButton.Content = Localization.GetString( 9200 );
			}


			// Focus starts on Cancel, the button that leaves the result as None.
			Loaded += delegate(object sender, RoutedEventArgs args)
			{
				CancelButton.Focus();
			};

			InformationIcon.Source = Application.Current.TryFindResource("IcoWarning") as ImageSource;

			Closing += delegate(object o, CancelEventArgs e)
			{
				WaitDialog.ShowPreviousWaitDialog();
			};
		}


		public static AddReplaceResult Show ( Window owner, string text, bool bFolder = false )
		{
			// NotDefined is returned only if the delegate has not set result by the time
			// ExecuteInMainDispatcher returns.
			AddReplaceResult result = AddReplaceResult.NotDefined;
			ThreadHelper.ExecuteInMainDispatcher (	delegate
													{
														var dlg = new AddReplaceDialog(owner, text, bFolder);
														dlg.ShowDialog();
														result = dlg._result;
													}, true );
			return result;
		}


		public bool ApplyToAllActions
		{
			get { return _applyToAllActions; }
			set
			{
				// Setting the same value raises no PropertyChanged.
				if (_applyToAllActions == value)
					return;
				_applyToAllActions = value;
				OnPropertyChanged("ApplyToAllActions");
			}
		}

		void ReplaceButton_Click(object sender, RoutedEventArgs e)
		{
			if (ApplyToAllActions)
			{
				_result = AddReplaceResult.ReplaceAll;
			}
			else
			{
				_result = AddReplaceResult.Replace;
			}
			Close();
		}

		void LeaveButton_Click(object sender, RoutedEventArgs e)
		{
			if (ApplyToAllActions)
			{
				_result = AddReplaceResult.LeaveAll;
			}
			else
			{
				_result = AddReplaceResult.Leave;
			}
			Close();
		}

		void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Обработчик события Key_Down для окна
		/// </summary>
		protected override void WindowKeyDown(object sender, KeyEventArgs e)
		{
			switch (e.Key)
			{
				case Key.Escape:
					// Escape closes only when allowed, and the result stays None as with Cancel.
					if (IsEscCloseEnabled)
					{
						Close();
						return;
					}
					break;
			}
		}
	}
}
