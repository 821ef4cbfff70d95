/*
 * Code-behind for a backup source list with rubber-band drag selection, keeping BackupSourceVM in
 * step with the list's selection. Its ISelectableContainer members work on ListBoxItem containers,
 * not data items. GetItemByMouseRect finds the containers under a rectangle, and SelectItem,
 * DeSelectItem, SelectedItems and DeSelectAll act on those same containers. Selection changes
 * refresh the view model's Next state, file description and select-all text, and a double-click
 * opens the clicked row's folder.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using JalraLia.NET.Common.Interfaces;
using JalraLia.NET.Common.View.Controls;
using ObneVik.ViewModel.NetworkDevices.Base;
using ObneVik.ViewModel.Wizards.Pages;


namespace ObneVik.View.WizardPages
{
    public partial class BackupSource : ISelectableContainer
    {
        public BackupSource()
        {
            InitializeComponent();
            // Hooked on Loaded, when the list and its grid are in the visual tree. This page
            // serves as the selectable container and GetItemByMouseRect as the hit test.
            ListView.Loaded += (sender, args) =>
            {
                DragSelection.AttachDragSelection(MainGrid, ListView, this, GetItemByMouseRect, false);
            };
            ListView.SelectionChanged += (sender, args) => { ((BackupSourceVM)DataContext).UpdateNextIsEnabled(); };
        }

        public delegate void DragNDropStartedHandler();

        public event DragNDropStartedHandler OnDragNDropStarted;

        public void FireDragNDropStarted()
        {
            OnDragNDropStarted?.Invoke();
        }

        private List<object> GetItemByMouseRect(Rect rectToSearch)
        {
            List<object> items = new List<object>();
            
            // An item with no generated container gives null and is skipped, and so is a disabled
            // row.
            foreach (object file in ListView.Items)
            {
                if (ListView.ItemContainerGenerator.ContainerFromItem(file) is ListBoxItem item)
                {
                    if (!item.IsEnabled)
                    {
                        continue;
                    }
                    
                    // The row's bounds are mapped into ListView coordinates, the space the search
                    // rectangle is compared in. For example, a row at (0,40) sized 200x20 meets a
                    // rectangle at (0,0) sized 100x50.
                    Rect itemRect = item.TransformToAncestor(ListView).TransformBounds(new Rect(0.0, 0.0, item.ActualWidth, item.ActualHeight));
                    if (rectToSearch.IntersectsWith(itemRect))
                    {
                        items.Add(item);
                    }
                }
            }
            return items;
        }

        protected void Selector_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            BackupSourceVM vm = (BackupSourceVM)DataContext;
            // With no selected category the description update is skipped.
            vm.SelectedCategory?.Value.UpdateSelectedFilesDescription();
            vm.UpdateSelectUnselectAllLocalizable();
        }

        private void ListViewItem_MouseDblClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            BackupSourceVM vm = (BackupSourceVM)DataContext;
            if (vm != null)
            {
                // The row's DataContext must be a BaseNetDeviceFileVM or the cast throws.
                BaseNetDeviceFileVM netDevFile = (BaseNetDeviceFileVM)((ListViewItem)sender).DataContext;
                vm.OpenFolderCommand.Execute(netDevFile);
            }
        }

        private void ListView_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            ListView.UnselectAll();
        }

        private void ListView_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }
        
        public IEnumerable<object> SelectedItems
        {
            get
            {
                var selected = new List<object>();
                foreach (object file in ListView.SelectedItems)
                {
                    // Each selected data item is mapped to its container, matching what SelectItem
                    // and DeSelectItem expect; an item with no container adds a null.
                    ListBoxItem item = ListView.ItemContainerGenerator.ContainerFromItem(file) as ListBoxItem;
                    selected.Add(item);
                }

                return selected;
            }
        }

        public void SelectItem(object item, bool isSingleSelection = false)
        {
            ((ListBoxItem)item).IsSelected = true;
        }

        public void DeSelectItem(object item)
        {
            ((ListBoxItem)item).IsSelected = false;
        }

        public void DeSelectAll()
        {
            ListView.SelectedItems.Clear();
        }
    }
}
