using System.Windows;
using System.Windows.Controls;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards.Pages;

namespace ObneVik.View.WizardPages
{
	public partial class AudioProjectPageView : UserControl
	{
		/// <summary>
		/// The constructor only loads the XAML; no handlers are attached here.
		/// </summary>
		public AudioProjectPageView()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The files chosen are added after the project's last track.
		/// </summary>
		private void AddFiles_Click(object sender, RoutedEventArgs e)
		{
			var model = (AudioProjectVM)DataContext;
			var files = EngineHelper.ShowOpenDialog("(*.*)|*.*", null);
			if (files != null)
				model.AddFiles(model.m_AudioList.Count, files);
		}
	}
}
