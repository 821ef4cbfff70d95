/*
 * Two WPF UserControl bases for wizard catalog views: an empty base for whole catalogs and an item
 * base that exposes WizardCatalogType and ProjectType as dependency properties, so XAML can set,
 * style or bind them on each item.
 */
using DotNetCommon.ViewModel.Wizards.Base;
using System.Windows;
using System.Windows.Controls;

namespace ObneVik.View.WizardCatalogs
{
    /// <summary>
    /// Base for all wizard catalogs
    /// </summary>
    public class WizardCatalogBase : UserControl
    {
        public WizardCatalogBase()
        {
        }
    }

    /// <summary>
    /// Base for catalog items - provides a few catalog related properties
    /// </summary>
    public class WizardCatalogItemViewBase : UserControl
    {
        /// <summary>
        /// Items that never set this property read MachineUpgrade, the registered default.
        /// </summary>
        public static readonly DependencyProperty WizardCatalogTypeProperty = DependencyProperty.Register(
            nameof(WizardCatalogType), typeof(WizardCatalogType), typeof(WizardCatalogItemViewBase),
            new PropertyMetadata(WizardCatalogType.MachineUpgrade));

        /// <summary>
        /// Registered without metadata, so an unset item reads the type's default value.
        /// </summary>
        public static readonly DependencyProperty ProjectTypeProperty = DependencyProperty.Register(
            nameof(ProjectType), typeof(ProjectType), typeof(WizardCatalogItemViewBase));

        public WizardCatalogType WizardCatalogType
        {
            get { return (WizardCatalogType) GetValue(WizardCatalogTypeProperty); }
            set { SetValue(WizardCatalogTypeProperty, value); }
        }

        public ProjectType ProjectType
        {
            get { return (ProjectType) GetValue(ProjectTypeProperty); }
            set { SetValue(ProjectTypeProperty, value); }
        }
    }
}
