/*
 * Turns tree selection, mouse, keyboard and column header events from an iSCSI tree view into
 * calls on an ISCSIListViewModel taken from the DataContext. Selection is mirrored by clearing the
 * view model's selection and then selecting the tree's current item, and a right-click selects the
 * item under the pointer first. Items with IsTreeItem set get server actions (remove, properties,
 * expand), and the others get connect, LUN and export actions.
 */
namespace ObneVik.View.ImageCatalog
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    using JalraLia.NET.Common.Utils;
    using ObneVik.ViewModel.ImageCatalog.Base;
    using ObneVik.ViewModel.ImageCatalog.Items;

    public partial class ISCSIItemListView
    {
        /// <summary>
        /// Starts true and is set back to true whenever the DataContext is not an
        /// ISCSIListViewModel; the next selection change with a matching DataContext clears it.
        /// </summary>
        private bool bMustDeleteAll;

        public ISCSIItemListView()
        {
            this.bMustDeleteAll = true;
            this.InitializeComponent();
        }

        private void TreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (DataContext is ISCSIListViewModel)
            {
                if (this.bMustDeleteAll)
                {
                    ((ISCSIListViewModel)this.DataContext).DeSelectAll();
                    this.bMustDeleteAll = false;
                }

                ((ISCSIListViewModel)this.DataContext).DeSelectAll();
                if (this.ISCSITreeViewCatalog.SelectedItem != null)
                {
                    ((ISCSIListViewModel)this.DataContext).SelectISCSIItem(
                        this.ISCSITreeViewCatalog.SelectedItem as ISCSIItem);
                }
            }
            else
            {
                this.bMustDeleteAll = true;
            }
        }

        private void TreeViewItem_MouseDblClick(object sender, RoutedEventArgs e)
        {
            // A double click made while the right button is held is ignored and left unhandled.
            if (e is MouseEventArgs && ((MouseEventArgs)e).RightButton == MouseButtonState.Pressed)
            {
                return;
            }

            ISCSIItem item = this.ISCSITreeViewCatalog.SelectedItem as ISCSIItem;

            // Only leaf items connect or disconnect; for a server node the event stays unhandled,
            // so other handlers still see it.
            if (item != null && item.IsTreeItem == false)
            {
                ((ISCSIListViewModel)this.DataContext).ConnectOrDisconnect();
                e.Handled = true;
            }
        }

        private void TreeViewItem_KeyDown(object sender, KeyEventArgs e)
        {
            // With Alt held, WPF reports Key.System and puts the real key in SystemKey, so
            // Alt+Return reaches the Return case below.
            Key key = e.Key == Key.System ? e.SystemKey : e.Key;

            ISCSIItem item = this.ISCSITreeViewCatalog.SelectedItem as ISCSIItem;

            // F5 refreshes whether or not an item is selected, and the switch below still runs.
            if (key == Key.F5)
            {
                ((ISCSIListViewModel)this.DataContext).Refresh();
                e.Handled = true;
            }

            if (item != null)
            {
                switch (key)
                {
                    case Key.Delete:
                        if (item.IsTreeItem)
                        {
                            ((ISCSIListViewModel)this.DataContext).RemoveServer();
                            e.Handled = true;
                        }

                        break;
                    case Key.Return:
                        {
                            bool ctrl = Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);
                            bool alt = Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt);

                            if (item.IsTreeItem)
                            {
                                // Alt without Ctrl opens the server's properties; any other
                                // combination, including Ctrl+Alt, expands the server node's whole
                                // subtree.
                                if (!ctrl && alt)
                                {
                                    ((ISCSIListViewModel)this.DataContext).PropertiesServer();
                                }
                                else
                                {
                                    // ContainerFromItem finds only top-level containers that have
                                    // already been generated, so treeViewItem can be null and the
                                    // expand is then skipped.
                                    TreeViewItem treeViewItem =
                                        this.ISCSITreeViewCatalog.ItemContainerGenerator.ContainerFromItem(
                                            this.ISCSITreeViewCatalog.SelectedItem) as TreeViewItem;

                                    if (treeViewItem != null)
                                    {
                                        treeViewItem.ExpandSubtree();
                                    }
                                }
                            }
                            else
                            {
                                // On a leaf item, Alt without Ctrl shows its LUNs; any other
                                // combination connects or disconnects.
                                if (!ctrl && alt)
                                {
                                    ((ISCSIListViewModel)this.DataContext).ViewLuns();
                                }
                                else
                                {
                                    ((ISCSIListViewModel)this.DataContext).ConnectOrDisconnect();
                                }
                            }

                            e.Handled = true;
                        }

                        break;
                    case Key.S:
                        // Ctrl+S without Alt exports, and only for leaf items; server nodes and
                        // other modifier combinations stay unhandled.
                        if (item.IsTreeItem == false
                            && (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                            && !(Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt)))
                        {
                            ((ISCSIListViewModel)this.DataContext).ExportToFileCommand.Execute(null);
                            e.Handled = true;
                        }

                        break;
                }
            }
        }

        private void ISCSITreeViewCatalog_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A press outside every TreeViewItem clears the view model's selection and the
            // selected item's IsSelectedInList, without marking the event handled.
            object parent = VisualTreeHelperExt.FindParent<TreeViewItem>((DependencyObject)e.OriginalSource);
            if (parent == null)
            {
                /////////////// Remove Selected
                ((ISCSIListViewModel)this.DataContext).DeSelectAll();
                if (this.ISCSITreeViewCatalog.SelectedItem != null)
                {
                    ((ISCSIItem)this.ISCSITreeViewCatalog.SelectedItem).IsSelectedInList = false;
                }
            }
        }

        private void ISCSITreeViewCatalog_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            TreeViewItem treeViewItem = VisualTreeHelperExt.FindParent<TreeViewItem>((DependencyObject)e.OriginalSource);
            if (treeViewItem != null)
            {
                // Selecting the pressed item changes the tree's SelectedItem, so
                // SelectedItemChanged above syncs the view model before the press goes on.
                treeViewItem.IsSelected = true;
            }
            else
            {
                // A right-click on empty space clears IsSelectedInList across the whole item tree
                // but leaves the TreeView's own SelectedItem as it was.
                TreeViewDeselectAll(this.ISCSITreeViewCatalog.Items);
            }
        }

        /// <summary>
        /// Walks ListChildren depth first; entries that are not ISCSIItem are skipped together with
        /// their children, and a null collection ends that branch.
        /// </summary>
        private void TreeViewDeselectAll(System.Collections.IEnumerable items)
        {
            if (items != null)
            {
                foreach (object entry in items)
                {
                    ISCSIItem item = entry as ISCSIItem;
                    if (item != null)
                    {
                        item.IsSelectedInList = false;
                        if (item.ListChildren.Count > 0)
                        {
                            TreeViewDeselectAll(item.ListChildren);
                        }
                    }
                }
            }
        }

        private void ISCSITreeViewCatalog_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        private void ColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            // Clicks whose original source is not a header are ignored; the header's Name becomes
            // the sort key.
            GridViewColumnHeader header = e.OriginalSource as GridViewColumnHeader;

            if (header == null)
            {
                return;
            }

            ((ISCSIListViewModel)this.DataContext).Sort(header.Name);
        }

        private void Size_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            GridViewColumnHeader header = e.OriginalSource as GridViewColumnHeader;

            if (header == null)
            {
                return;
            }

            // Only the view model's direct children are updated, not nested items: a header
            // resized to 200 gives each top-level ISCSIItem a TreeColumnWidth of 175.
            foreach (ItemModel item in ((ISCSIListViewModel)this.DataContext).ListChildren)
            {
                if (item is ISCSIItem)
                {
                    ((ISCSIItem)item).TreeColumnWidth = header.Column.Width - 25;
                }
            }
        }
    }
}
