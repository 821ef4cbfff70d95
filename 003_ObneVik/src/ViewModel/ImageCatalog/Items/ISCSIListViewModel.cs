/*
 * Presents the iSCSI servers as children of one root item and acts on the first selected item.
 * Refresh clears the tree and adds a server item for each server the bus service reports. Each
 * server item is passed as the handler of its own target discovery, and that item then fills in
 * its targets and asks for their LUNs, so the tree and the LUN lists fill in after Refresh
 * returns. Items with IsTreeItem set are servers and the others are targets; each action checks
 * which kind it needs.
 */
using System.IO;
using System.Linq;
using System.Windows.Input;
using DotNetCommon.App;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils.Clases;
using JalraLia.NET.Common.View.SecondaryWindows.DTMessageBox;
using Microsoft.Win32;
using ObneVik.ViewModel.ImageCatalog.Base;

namespace ObneVik.ViewModel.ImageCatalog.Items
{
    /// <summary>
    /// The iSCSI servers and their targets.
    /// </summary>
    public class ISCSIListViewModel : ListViewModel
    {
        /// <summary>
        /// The tree's root: its ListChildren holds the server items, and both ItemsModel and
        /// ListChildren expose it.
        /// </summary>
        private readonly ISCSIItem rootItem;

        public ISCSIListViewModel()
        {
            rootItem = new ISCSIItem { Name = DTLocalization.GetString(4542), IsRoot = true, IsTreeItem = true };
        }

        public override ItemModel ItemsModel
        {
            get { return rootItem; }
        }

        public SortableObservableCollection<ItemModel> ListChildren
        {
            get { return rootItem.ListChildren; }
        }

        private ISCSIItem SelectedItem
        {
            // Only the first selected item counts, and this is null when nothing is selected.
            get { return SelectedItems.FirstOrDefault() as ISCSIItem; }
        }

        public void DeSelectAll()
        {
            SelectedItems.Clear();
        }

        public void SelectISCSIItem(ISCSIItem item)
        {
            if (item != null)
                SelectedItems.Add(item);
        }

        /// <summary>
        /// Connects the selected target, or disconnects it; the service tells the end.
        /// </summary>
        public void ConnectOrDisconnect()
        {
            var target = SelectedItem;
            if (target != null && !target.IsTreeItem)
                target.ConnectOrDisconnect();
        }

        /// <summary>
        /// Lists the servers the service keeps; each is asked for its targets, and each target
        /// for its LUNs, which the service reports later.
        /// </summary>
        public void Refresh()
        {
            var service = BaseDSServiceApp.dsBusService;
            // The selection is cleared first so that it holds no item of the list about to be
            // dropped.
            SelectedItems.Clear();
            rootItem.ListChildren.Clear();
            for (int i = 0; i < service.GetiSCSIServersCount(); i++)
            {
                var server = new ISCSIItem { Parent = rootItem, Name = service.GetiSCSIServer(i), IsTreeItem = true };
                rootItem.ListChildren.Add(server);
                // Returns before discovery ends; the server item fills in its own targets when the
                // service reports.
                service.DiscoverTargets(server.Name, server);
            }
        }

        public override void OnShow()
        {
            Refresh();
        }

        public void RemoveServer()
        {
            var server = SelectedItem;
            if (server == null || !server.IsTreeItem)
                return;
            // Only this view's list and selection change here; the service is not called.
            rootItem.ListChildren.Remove(server);
            SelectedItems.Remove(server);
        }

        public void PropertiesServer()
        {
            var server = SelectedItem;
            if (server != null && server.IsTreeItem)
                DTMessageBox.Show(server.Name + "\n" + string.Join("\n", server.ListChildren.Select(t => t.Name)));
        }

        public void ViewLuns()
        {
            var target = SelectedItem;
            // Shows the LUN lines received so far; the list is empty before the service reports,
            // or after a report that failed.
            if (target != null && !target.IsTreeItem)
                DTMessageBox.Show(string.Join("\n", target.Luns));
        }

        private RelayCommand _exportToFile;

        /// <summary>
        /// Writes the LUNs of the selected target to a text file.
        /// </summary>
        public ICommand ExportToFileCommand
        {
            get
            {
                // Created once, on first read. The action has no null check of its own and relies
                // on the can-execute part, which requires a selected target.
                return _exportToFile ?? (_exportToFile = new RelayCommand(() =>
                {
                    var target = SelectedItem;
                    var dialog = new SaveFileDialog { FileName = target.Name, DefaultExt = ".txt" };
                    if (dialog.ShowDialog() == true)
                        File.WriteAllLines(dialog.FileName, target.Luns);
                }, () => SelectedItem != null && !SelectedItem.IsTreeItem));
            }
        }
    }
}
