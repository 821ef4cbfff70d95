/*
 * Binds the page's list view to the shared backup catalog in the main window view model,
 * refreshing it and calling OnShow on Loaded, then OnHide on Unloaded.
 */
namespace ObneVik.View.ImageCatalog
{
    using System.CodeDom.Compiler;
    using System.Windows;

    public partial class FilesBackupUltraPage
    {
        public FilesBackupUltraPage()
        {
            InitializeComponent();

            this.backupListView.DataContext =
                ViewModel.MainWindowViewModel.Instance.ImageCatalogHost.backupCatalog;

            // Loaded can fire again each time the page re-enters the visual tree, so the refresh
            // repeats.
            this.Loaded += (o, e) =>
            {
                ViewModel.MainWindowViewModel.Instance.ImageCatalogHost.backupCatalog.UpdateListView();
                ViewModel.MainWindowViewModel.Instance.ImageCatalogHost.backupCatalog.OnShow();
            };

            this.Unloaded += (o, e) =>
            {
                ViewModel.MainWindowViewModel.Instance.ImageCatalogHost.backupCatalog.OnHide();
            };
        }

    }
}
