namespace ObneVik.View.ImageCatalog
{
    using System.CodeDom.Compiler;
    using System.Windows;

    public partial class ISCSICatalogUltraPage
    {
        public ISCSICatalogUltraPage()
        {
            InitializeComponent();

            // The list view binds to the shared iSCSI catalog model, so every instance of this
            // page shows the same catalog state.
            this.iscsiListView.DataContext =
                MainWindow.DTLiteUltraMainWindowVM.Instance.ImageCatalogHost.Model.iscsiCatalog;

            // The catalog list is refreshed on every Loaded, and OnShow and OnHide are paired with
            // Loaded and Unloaded, which can fire more than once.
            this.Loaded += (o, e) =>
            {
                MainWindow.DTLiteUltraMainWindowVM.Instance.ImageCatalogHost.Model.iscsiCatalog.UpdateListView();
                MainWindow.DTLiteUltraMainWindowVM.Instance.ImageCatalogHost.Model.iscsiCatalog.OnShow();
            };

            this.Unloaded += (o, e) =>
            {
                MainWindow.DTLiteUltraMainWindowVM.Instance.ImageCatalogHost.Model.iscsiCatalog.OnHide();
            };
        }

    }
}
