/*
 * Lets the user pick a size unit from a combo box that lists every SizeMeasurement value, and
 * shows the WaterMarkText property through its XAML.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DotNetCommon.Enums;

namespace ObneVik.View.WizardControls
{
	/// <summary>
	/// Interaction logic for SizeSelectionControl.xaml
	/// </summary>
	public partial class SizeSelectionControl : UserControl
	{
		public static readonly DependencyProperty WaterMarkTextProperty =
			DependencyProperty.Register("WaterMarkText", typeof (string), typeof (SizeSelectionControl));

		public string WaterMarkText
		{
			get { return (string) GetValue(WaterMarkTextProperty); }
			set { SetValue(WaterMarkTextProperty, value); }
		}
		
		public SizeSelectionControl()
		{
			InitializeComponent ();
			Loaded += OnLoaded;
		}

		private void OnLoaded( object sender, RoutedEventArgs routedEventArgs )
		{
			// The list is rebuilt on each Loaded, in the order the enum declares its values.
			cmbSizeMeasurement.ItemsSource = Enum.GetValues(typeof(SizeMeasurement)).Cast<SizeMeasurement>();
		}
	}
}
