/*
 * Code-behind that loads its XAML and, once loaded, fills the file system combo box with the HDDFS
 * values.
 */
using DotNetCommon.Enums;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ObneVik.View.WizardPages
{
    /// <summary>
    /// Interaction logic for CreateTrueCryptImageParamsView.xaml
    /// </summary>
    public partial class CreateTrueCryptImageParamsView : UserControl
    {
        public CreateTrueCryptImageParamsView()
        {
            InitializeComponent();
            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // Loaded can fire again when the page re-enters the tree, and each time the list is
            // rebuilt from every HDDFS value.
            cmbMediaFS.ItemsSource = Enum.GetValues(typeof(HDDFS)).Cast<HDDFS>();
        }
    }
}
