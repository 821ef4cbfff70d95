/*
 * Binds the page's list view to the shared iSCSI catalog in the main window view model, refreshing
 * it and calling OnShow on Loaded, then OnHide on Unloaded.
 */
namespace ObneVik.View.ImageCatalog
{
    using System.CodeDom.Compiler;
    using System.Windows;

    public partial class ISCSICatalogUltraPage
    {
        public ISCSICatalogUltraPage()
        {
            InitializeComponent();

            this.iscsiListView.DataContext =
                ViewModel.MainWindowViewModel.Instance.ImageCatalogHost.iscsiCatalog;

            // Loaded can fire again each time the page re-enters the visual tree, so the refresh
            // repeats.
            this.Loaded += (o, e) =>
            {
                ViewModel.MainWindowViewModel.Instance.ImageCatalogHost.iscsiCatalog.UpdateListView();
                ViewModel.MainWindowViewModel.Instance.ImageCatalogHost.iscsiCatalog.OnShow();
            };

            this.Unloaded += (o, e) =>
            {
                ViewModel.MainWindowViewModel.Instance.ImageCatalogHost.iscsiCatalog.OnHide();
            };
        }

    }
}
