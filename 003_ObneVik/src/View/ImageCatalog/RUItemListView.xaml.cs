#region

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DotNetCommon.Enums;
using JalraLia.NET.Common.Utils;
using ObneVik.View.WizardPages;
using ObneVik.ViewModel.ImageCatalog.Base;
using ObneVik.ViewModel.ImageCatalog.Items;

#endregion

namespace ObneVik.View.ImageCatalog
{
    /// <summary>
    ///     RU Catalog list item
    /// </summary>
    public partial class RUItemListView
    {
        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the <see cref="RUItemListView" /> class.
        /// </summary>
        public RUItemListView()
        {
            // Starts true so that the first selection change clears whatever the view model
            // already holds as selected.
            this.bMustDeleteAll = true;
            this.InitializeComponent();
        }

        #endregion

        #region Handlers

        /// <summary>
        ///     Handles the SelectionChanged event of the ListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="SelectionChangedEventArgs" /> instance containing the event data.</param>
        private void ListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // With no DataContext the event cannot be forwarded. The flag is re-armed so the next
            // model starts from a cleared selection.
            if (this.DataContext != null)
            {
                //it will catch SelectionChange event come from mouse click
                //new SelectionChanged event will remove an old one, but with empty list of selected items
                //so then selection of new items... just for example there is 1 item in SelectedItems. User starts new mouse selection, so we got new SelectionChnaged, first old record deletes, and second with new the items
                if (this.bMustDeleteAll)
                {
                    (this.DataContext as RUListViewModel).DeSelectAll();
                    this.bMustDeleteAll = false;
                }
                // Additions are forwarded before removals, then OnSelectionChanged is raised once
                // for the whole change.
                foreach (RUItem newitem in e.AddedItems)
                {
                    (this.DataContext as RUListViewModel).SelectRUItem(newitem);
                }
                foreach (RUItem olditem in e.RemovedItems)
                {
                    (this.DataContext as RUListViewModel).DeSelectRUItem(olditem);
                }
                (this.DataContext as RUListViewModel).OnSelectionChanged();
            }else
            {
                this.bMustDeleteAll=true;
            }
        }

        /// <summary>
        ///     Handles the PreviewMouseLeftButtonDown event of the RUItemsListViewCatalog control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseButtonEventArgs" /> instance containing the event data.</param>
        private void RUItemsListViewCatalog_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ListViewItem listViewItem = VisualTreeHelperExt.FindParent<ListViewItem>((DependencyObject)e.OriginalSource);
            if (listViewItem != null)
            {
                RUItem item = listViewItem.Content as RUItem;
                // Pressing an item that is already part of a multi-selection, without Ctrl, is
                // swallowed here. This keeps the whole selection for a drag. The mouse-up handler
                // collapses it to that item if no drag took place.
                if ((this.RUItemsListViewCatalog.SelectedItems.Count > 1)
                    && this.RUItemsListViewCatalog.SelectedItems.Contains(item)
                    && (!KeysState.IsCtrlHold))
                {
                    e.Handled = true;
                }
                // A drag may only start when the press landed on a list item, not on empty space
                // or a header.
                this.bDragMouseClickOnAppropriateItem = true;
            }
            else
            {
                this.bDragMouseClickOnAppropriateItem = false;
            }
        }

        /// <summary>
        ///     Handles the MouseDoubleClick event of the ListViewItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void ListViewItem_MouseDblClick(object sender, RoutedEventArgs e)
        {
            // A double-click made while the right button is held does not mount.
            if ((e as MouseEventArgs).RightButton == MouseButtonState.Pressed)
            {
                return; 
            }
            RUItem item = (sender as ListBoxItem).Content as RUItem;
            if (item != null)
            {
                (this.DataContext as RUListViewModel).MountImage();
            }
        }

        /// <summary>
        ///     Handles the PreviewMouseRightButtonDown event of the RUItemsListViewCatalog control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseButtonEventArgs" /> instance containing the event data.</param>
        private void RUItemsListViewCatalog_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Right-click with exactly one item selected clears it. With several selected, the
            // selection is kept.
            if (this.RUItemsListViewCatalog.SelectedItems.Count == 1)
            {
                this.RUItemsListViewCatalog.UnselectAll();
            }

            this.RUItemsListViewCatalog.Focus();
        }

        /// <summary>
        ///     Handles the PreviewMouseLeftButtonUp event of the RUItemsListViewCatalog control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseButtonEventArgs" /> instance containing the event data.</param>
        private void RUItemsListViewCatalog_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ListViewItem listViewItem = VisualTreeHelperExt.FindParent<ListViewItem>((DependencyObject)e.OriginalSource);
            // Completes the case deferred on mouse-down: a plain click inside a multi-selection
            // leaves only the clicked item selected. Ctrl or Shift keep the multi-selection.
            if ((this.RUItemsListViewCatalog.SelectedItems.Count > 1)
                && (!KeysState.IsCtrlHold)
                && (!KeysState.IsShiftHold))
            {
                this.RUItemsListViewCatalog.UnselectAll();
                if (listViewItem != null)
                {
                    RUItem item = listViewItem.Content as RUItem;
                    item.IsSelectedInList = true;
                }
            }
        }

        /// <summary>
        ///     Handles the PreviewMouseMove event of the RUItemsListViewCatalog control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs" /> instance containing the event data.</param>
        private void RUItemsListViewCatalog_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // Releasing the button cancels any pending drag, so the next press records a new start
            // point.
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                this.bDragPrepare = false;
                return;
            }
            Point nowPoint = e.GetPosition(this.RUItemsListViewCatalog);
            // The start point is the first move after a press on an item, not the press position
            // itself.
            if (!this.bDragPrepare && this.bDragMouseClickOnAppropriateItem)
            {
                this.bDragPrepare = true;
                this.prevPoint = nowPoint;
            }
            if (this.bDragPrepare)
            {
                Vector diff = this.prevPoint - nowPoint;
                // The drag starts only once the pointer has moved past the system drag distance on
                // either axis.
                if (Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance ||
                    Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance)
                {
                    var strings = new StringCollection();
                    var dataObject = new DataObject("DraggingFromRUListView", strings);
                    var list = new List<ItemModel>();

                    foreach (object selectedItem in this.RUItemsListViewCatalog.SelectedItems)
                    {
                        // Only non-tree items whose file exists on disk go into the file drop
                        // list. Every selected item still goes into the "ItemModel" list.
                        if (!(selectedItem as RUItem).IsTreeItem && File.Exists(((RUItem)selectedItem).ImagePath))
                        {
                            strings.Add(((RUItem)selectedItem).ImagePath);
                        }
                        list.Add(selectedItem as ItemModel);
                    }

                    // With nothing selected, no drag is started. Without existing files, no file
                    // drop list is set, and only the "ItemModel" data is carried.
                    if (list.Count > 0)
                    {
                        if (strings.Count > 0)
                        {
                            dataObject.SetFileDropList(strings);
                        }

                        dataObject.SetData("ItemModel", list);

                        DragDrop.DoDragDrop(this.RUItemsListViewCatalog, dataObject, DragDropEffects.Copy);
                    }
                }
            }
        }

        /// <summary>
        ///     Handles the Click event of the ColumnHeader control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void ColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            SortBy sortBy;
            var column = e.OriginalSource as GridViewColumnHeader;
            if (column == null)
            {
                return;
            }
            // Header names (Name, Size, LMT, Path) are parsed as SortBy values. A header whose
            // name is not an enum member is ignored.
            if (!Enum.TryParse(column.Name, out sortBy))
            {
                return;
            }

            (this.DataContext as ListViewModel).Sort(sortBy);
        }

        #endregion

        #region Fields

        private Point prevPoint;
        private bool bMustDeleteAll;
        private bool bDragPrepare;
        private bool bDragMouseClickOnAppropriateItem;

        #endregion
    }
}
