/*
 * Code-behind for a catalog view with a tree of groups and lists on the left and an image list
 * beside it. Tree selection, clicks and keys are forwarded to the CatalogListViewModel held in
 * DataContext, which refreshes the list, moves the selection, removes, renames or opens
 * properties. Dragging an item inside the tree, or dropping files, goes through a fixed order of
 * handlers. PreviewMouseLeftButtonDown records the press, PreviewMouseMove starts the drag,
 * DragEnter picks the target group and the allowed effect, DragOver selects and expands it after a
 * hover delay, and Drop adds dropped files as images. The first column's width is kept in the
 * registry between runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using JalraLia.NET.Common.Utils;
using DotNetCommon.Utils;
using ObneVik.ViewModel.ImageCatalog;
using ObneVik.ViewModel.ImageCatalog.Base;
using ObneVik.ViewModel.ImageCatalog.Items;
using System.Windows.Media;
using DotNetCommon;

namespace ObneVik.View
{
   /// <summary>
	/// Interaction logic for ImageCatalogView.xaml
	/// </summary>
	public partial class ImageCatalogView
	{
		/// <summary>
		/// Group that a drop would land in. It is set by TreeViewItem_DragEnter and
		/// TreeViewItem_DragOver, and cleared on DragLeave and after a file drop.
		/// </summary>
		private ItemModel targetItem;
		/// <summary>
		/// Pointer position at the last left press, used to measure how far the mouse has moved
		/// before a drag starts.
		/// </summary>
		Point prevPoint;
		/// <summary>
		/// Item last highlighted by the hover logic in TreeViewItem_DragOver, so it can be
		/// deselected when the hover moves to another group.
		/// </summary>
		ItemModel prevSelected;
		private Timer _itemHoverTimer;
		private bool _isHoverOnItemLongEnough;
		/// <summary>
		/// Effect worked out in TreeViewItem_DragEnter and reported by every later DragOver. It is
		/// reset to None on each enter, so an item that rejects the drop shows no-drop.
		/// </summary>
		private DragDropEffects _currentDragDropEffects = DragDropEffects.None;
		/// <summary>
		/// True only when the last left press hit a tree ICItem that is not being renamed. Only
		/// then may PreviewMouseMove start a drag.
		/// </summary>
		private bool bDragMouseClickOnAppropriateItem;

		public ImageCatalogView()
		{
			InitializeComponent();
			Loaded             += OnLoaded;
			EventAggregator.OnApplicationClosing += OnApplicationClosing;
			// Elapsed runs on a thread-pool thread and keeps firing every 600 ms until stopped. It
			// only raises the flag that TreeViewItem_DragOver reads. TreeViewItem_DragLeave and
			// TreeViewCatalog_Drop stop the timer and clear the flag.
			_itemHoverTimer     =  new Timer( 600 );
			_itemHoverTimer.Elapsed +=  ( sender, args ) =>
									   {
										   _isHoverOnItemLongEnough = true;
									   };
		}

		void OnLoaded( object sender, RoutedEventArgs routedEventArgs )
		{
			// Reads the saved width under the tree's name plus "Width1", using the column's
			// current width as the default. The value is cast to int, so a width of 250.7 is
			// stored and restored as 250.
			var treeWidth1 = RegistryHelper.GetValue("GuiNamespace",  TreeViewCatalog.Name + "Width1", (int)ImageCatalogGrid.ColumnDefinitions[0].Width.Value);
			ImageCatalogGrid.ColumnDefinitions[0].Width = new GridLength(treeWidth1, GridUnitType.Pixel);
		}

		private void OnApplicationClosing()
		{
			// Widths are written as whole pixels under keys built from the tree's name. The first
			// column goes under "Width1" and the third under "Width2".
			RegistryHelper.SetValue("GuiNamespace", TreeViewCatalog.Name + "Width1", (int)ImageCatalogGrid.ColumnDefinitions[0].Width.Value);
			RegistryHelper.SetValue("GuiNamespace", TreeViewCatalog.Name + "Width2", (int)ImageCatalogGrid.ColumnDefinitions[2].Width.Value);
		}

		/// <summary>
		/// Both item models and list models can be tree nodes. Either kind is passed to
		/// UpdateListView so the right-hand list shows that node's contents, and any other kind of
		/// selection is ignored.
		/// </summary>
		private void TreeViewCatalog_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			if ((sender as TreeView).SelectedItem is ItemModel)
			{
				ItemModel item = (ItemModel)(sender as TreeView).SelectedItem;
				(this.DataContext as CatalogListViewModel).UpdateListView(item);
			}
			else if (( sender as TreeView ).SelectedItem is ListViewModel )
			{
				ListViewModel list = ( ListViewModel )( sender as TreeView ).SelectedItem;
				( this.DataContext as CatalogListViewModel ).UpdateListView( list );
			}
		}

		private void ICListViewItem_MouseDblClick( object sender, MouseButtonEventArgs e )
		{
			( ( sender as ListBoxItem ).Content as ICItem )?.MountImage();
		}

		private void ICListView_KeyDown( object sender, KeyEventArgs e )
		{
			// Delete takes the images chosen in the list out of the engine's catalog.
			if ( e.Key != Key.Delete )
				return;
			// ToList copies the selection before the loop, because each Remove may change
			// SelectedItems while it is being enumerated.
			foreach ( var item in ( sender as ListView ).SelectedItems.OfType<ICItem>().ToList() )
				item.Remove();
			e.Handled = true;
		}

		private void TreeViewCatalog_MouseRightButtonUp( object sender, MouseButtonEventArgs e )
		{
			// Hit-tests the tree at the pointer. A right click on empty space finds no
			// TreeViewItem and is marked handled, so nothing else reacts to it.
			var treeViewItem = VisualTreeHelperExt.GetItemByMousePoint( TreeViewCatalog, e.GetPosition( TreeViewCatalog ), typeof( TreeViewItem ) ) as TreeViewItem;
			if ( treeViewItem == null)
			{
				e.Handled = true;
				return;
			}
			if ( treeViewItem != null && treeViewItem.Header !=null)
			{
				// Focuses the clicked node and shows its contents, so a right click selects a node
				// the same way a left click does.
				treeViewItem.Focus();

				ItemModel item = treeViewItem.Header as ItemModel;
				if (item != null)
				{
					( this.DataContext as CatalogListViewModel ).UpdateListView( item );
				}
				ListViewModel list = treeViewItem.Header as ListViewModel;
				if (list != null)
				{
					( this.DataContext as CatalogListViewModel ).UpdateListView( list );
				}
			}
		}

		private void TreeViewItem_MouseLeftButtonDown( object sender, MouseButtonEventArgs e )
		{
			ItemModel       itemModel;
			ListViewModel   listViewModel;

			itemModel       = null;
			listViewModel   = null;
			// The click may land on any element inside a node's template, so the search walks up
			// to the enclosing TreeViewItem and marks its header model as selected.
			if ( VisualTreeHelperExt.FindParent<TreeViewItem>((DependencyObject)e.OriginalSource) != null )
			{
				itemModel = VisualTreeHelperExt.FindParent<TreeViewItem>( ( DependencyObject )e.OriginalSource ).Header as ItemModel;
				listViewModel = VisualTreeHelperExt.FindParent<TreeViewItem>( ( DependencyObject )e.OriginalSource ).Header as ListViewModel;
			}
		
			if ( itemModel != null )
			{
				itemModel.IsSelectedInTree = true;
			}
			else if ( listViewModel != null )
			{
				listViewModel.IsSelectedInTree = true;
			}
		}

		private void TreeViewItem_KeyDown( object sender, KeyEventArgs e )
		{
			ListViewModel item = ( sender as TreeViewItem ).Header as ListViewModel;
			// Skipped while a group is renamed, so keys typed into the edit box are not taken as
			// navigation.
			if ( item == null || ( TreeViewCatalog.SelectedItem as ItemModel )?.IsEditingInTree == true )
			{
				return;
			}

			// While Alt is held WPF reports Key.System and puts the real key in SystemKey. Reading
			// SystemKey is what lets Alt+Enter reach the Return case.
			switch ( e.Key == Key.System ? e.SystemKey : e.Key )
			{
				case Key.Up:
					e.Handled = true;
					(this.DataContext as CatalogListViewModel).SelectPrevious();
					TreeViewCatalog.Focus();
					break;
				case Key.Down:
					e.Handled = true;
					(this.DataContext as CatalogListViewModel).SelectNext();
					TreeViewCatalog.Focus();
					break;
				case Key.Delete:
					// Delete does nothing while a list node is selected. RemoveIC is reached only
					// for other selected items.
					if ( TreeViewCatalog.SelectedItem as ListViewModel != null )
					{
						return;
					}
					(this.DataContext as CatalogListViewModel).RemoveIC();
					TreeViewCatalog.Focus();
					break;
				case Key.F2:
					// Renaming starts only for ICItem nodes. NameEdit_IsVisibleChanged then fills
					// and selects the edit box.
					if ( TreeViewCatalog.SelectedItem as ICItem != null )
					{
						(this.DataContext as CatalogListViewModel).RenameIC();
						e.Handled = true;
					}

					break;
				case Key.Return:
					if ( TreeViewCatalog.SelectedItem as ItemModel != null )
					{
						( TreeViewCatalog.SelectedItem as ItemModel ).IsExpanded = true;
					}
					if ( TreeViewCatalog.SelectedItem as ListViewModel != null )
					{
						( TreeViewCatalog.SelectedItem as ListViewModel ).IsExpanded = true;
					}
					// Properties on ALT+Enter
					if  ( ( Keyboard.IsKeyDown( Key.LeftAlt) || Keyboard.IsKeyDown( Key.RightAlt)) &&  (this.DataContext as CatalogListViewModel) != null)
					{
						(this.DataContext as CatalogListViewModel).PropertiesServer();
					}
					break;
			}
		}

		private void TreeViewCatalog_PreviewMouseLeftButtonDown( object sender, MouseButtonEventArgs e )
		{
			// Stored in tree coordinates, the same space PreviewMouseMove measures in, so the
			// difference between the two points is the drag distance.
			prevPoint = e.GetPosition( TreeViewCatalog);

			if ( VisualTreeHelperExt.FindParent<TreeViewItem>( ( DependencyObject )e.OriginalSource ) != null )
			{
				var item = VisualTreeHelperExt.FindParent<TreeViewItem>( ( DependencyObject )e.OriginalSource ).Header as ICItem;
				// Only tree ICItems that are not in rename mode can be dragged, so pressing inside
				// the rename box does not start a drag.
				if ( item != null && item.IsTreeItem == true && item.IsEditingInTree == false )
				{
					bDragMouseClickOnAppropriateItem = true;
				}
				else
				{
					bDragMouseClickOnAppropriateItem = false;
				}
			}
			else
			{
				bDragMouseClickOnAppropriateItem = false;
			}
		}

		private void TreeViewCatalog_PreviewMouseMove( object sender, MouseEventArgs e )
		{
			if ( e.LeftButton != MouseButtonState.Pressed ) 
				return;
			if ( bDragMouseClickOnAppropriateItem == false )
			{
				return;
			}
			Point currPoint = e.GetPosition( TreeViewCatalog);

			Vector diff = prevPoint - currPoint;
			// The drag starts once the pointer has moved past the system minimum drag distance on
			// either axis. Smaller movements are treated as part of a click.
			if ( System.Math.Abs( diff.X ) > SystemParameters.MinimumHorizontalDragDistance ||
				 System.Math.Abs( diff.Y ) > SystemParameters.MinimumVerticalDragDistance )
			{
				DataObject data = new DataObject();
				// The payload is the tree's SelectedItem under the "DragAndDropInTreeView" format,
				// the format TreeViewItem_DragEnter tests for. DoDragDrop blocks until the drop
				// ends.
				var draggedItem = TreeViewCatalog.SelectedItem as  ICBaseItem;

				if ( draggedItem != null )
				{
					data.SetData( "DragAndDropInTreeView", draggedItem );
					DragDrop.DoDragDrop( TreeViewCatalog, data, DragDropEffects.Copy );
				}
			}
		}

		/// <summary>
		/// Tree-level DragOver only repeats the effect already chosen by the item-level DragEnter,
		/// so the cursor stays the same between nodes.
		/// </summary>
		private void TreeViewCatalog_OnDragOver(object sender, DragEventArgs e)
		{
			e.Effects = _currentDragDropEffects;
			e.Handled = true;
		}

		private void TreeViewCatalog_OnDragEnter( object sender, DragEventArgs e )
		{
			_currentDragDropEffects = DragDropEffects.None;
			if ( !IsAllowedDnD( sender, e ) )
				return;

			e.Effects = _currentDragDropEffects;
			e.Handled = true;

			TreeViewCatalog.Focus();
		}

		/// <summary>
		/// Recursively rejects a move that would go onto the item itself, a null target, the item's
		/// current parent, or an ISCSIItem on either side. It also rejects a move into any
		/// descendant of the item. For example, dragging group A whose child is B onto B fails at
		/// the first child check. Dragging A onto C, where C is a child of B, fails when the
		/// recursion reaches B's children.
		/// </summary>
		private bool DropIsAllowed( ItemModel target, ItemModel dragged)
		{
			if ( target == dragged  ||  target == null )
			{
				return false;
			}
			if ( dragged != null && dragged.Parent == target )
			{
				return false;
			}
			if ( target is ISCSIItem || dragged is ISCSIItem)
			{
				return false;
			}

			for ( int i = 0; i < dragged.Children.Count; i++ )
			{
				if ( target == dragged.Children[ i ] )
				{
					return false;
				}
				if ( DropIsAllowed( target, dragged.Children[ i ] ) == false )
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Walks visual parents until it meets an element whose type is exactly T, so subclasses of
		/// T are not matched. Returns null when no ancestor matches.
		/// </summary>
		static DependencyObject VisualUpwardSearch<T>( DependencyObject source )
		{
			while ( source != null && source.GetType() != typeof( T ) )
				source = VisualTreeHelper.GetParent( source );

			return source;
		}

		private void TreeViewItem_DragEnter( object sender, DragEventArgs e )
		{
			_currentDragDropEffects = DragDropEffects.None;
			if ( !IsAllowedDnD( sender, e ) )
				return;

			// Drag handling runs unless the main window owns windows while bFileDialogOpened is
			// set. In that case only the current effect is reported.
			if(DTLiteUltraBaseApp.m_MainWnd.OwnedWindows.Count == 0 || !BaseApp.bFileDialogOpened )
			{
				Point currentPosition = e.GetPosition( TreeViewCatalog);
				if ( VisualUpwardSearch<ScrollViewer>(e.OriginalSource as DependencyObject) is ScrollViewer scrollViewer )
				{
					// Auto-scroll near the edges. The tree scrolls up by 2 when the pointer is
					// within 45 of the top, and down by 2 when it is within 15 of the bottom. For
					// a tree 300 high, a pointer at Y=290 is past 285 and scrolls down.
					if ( currentPosition.Y < 45 )
					{
						scrollViewer.ScrollToVerticalOffset( scrollViewer.VerticalOffset - 2 );
					}
					if ( currentPosition.Y > TreeViewCatalog.ActualHeight - 15 )
					{
						scrollViewer.ScrollToVerticalOffset( scrollViewer.VerticalOffset + 2 );
					}
				}

				if ( ( sender as TreeViewItem ).Header is ItemModel )
				{
					targetItem = ( sender as TreeViewItem ).Header as ItemModel;
				}
				if ( ( sender as TreeViewItem ).Header is ListViewModel )
				{
					// A filtered IC list, meaning any filter type other than MT_None, has no group
					// of its own. Drops onto it go to the root items model of the image catalog.
					// Other lists use their own ItemsModel.
					if( ((TreeViewItem)sender).Header is ICListViewModel && ( ( sender as TreeViewItem ).Header as ICListViewModel ).ListViewModelType != ICBaseListViewModel.ICListViewModelFilterType.MT_None )
					{
						targetItem = CatalogListViewModel.Instance.imageCatalogVM.ItemsModel;
					}
					else
					{
						var list = ((TreeViewItem)sender).Header as ListViewModel;
						targetItem = list.ItemsModel;
					}
				}

				// Only groups accept drops. For a tree drag the single dragged item must pass
				// DropIsAllowed. For a list-view drag every item read under the "ItemModel" key
				// must pass, and one failure leaves the effect at None. A file list must be
				// non-empty.
				if ( targetItem != null && targetItem.itemType == ItemType.Group )
				{
					List<ItemModel> droppedItems = new List<ItemModel>();

					if ( e.Data.GetDataPresent( "DragAndDropInTreeView" ) )
					{
						droppedItems.Add( e.Data.GetData( "DragAndDropInTreeView" ) as ICBaseItem );
						if ( droppedItems.Count == 0 )
							return;

						if ( DropIsAllowed( targetItem, droppedItems[ 0 ] ) == true )
						{
							_currentDragDropEffects = DragDropEffects.Copy;
						}
					}
					else if (e.Data.GetDataPresent( "DragAndDropInListView" ) )
					{
						droppedItems = ( List<ItemModel> )e.Data.GetData( "ItemModel" );
						if ( droppedItems.Count == 0 )
							return;

						bool possible = true;
						foreach (var item in droppedItems)
						{
							if ( DropIsAllowed( targetItem, item ) == false )
							{
								possible = false;
								break;
							}
						}
						if ( possible == true )
						{
							_currentDragDropEffects = DragDropEffects.Copy;
						}
					}
					else if ( ( ( DataObject )e.Data ).ContainsFileDropList() )
					{
						if ( ( (DataObject)e.Data ).GetFileDropList().Count == 0 )
							return;

						_currentDragDropEffects = DragDropEffects.Copy;
					}
				}

				// Starts the hover delay. After 600 ms the timer raises the flag that makes
				// TreeViewItem_DragOver select and expand the group under the pointer.
				_itemHoverTimer.Start();
			}
			e.Effects = _currentDragDropEffects;
			e.Handled = true;
		}

		public static bool IsAllowedDnD( object sender, DragEventArgs e )
		{
			if ( ( sender as TreeViewItem != null && ( sender as TreeViewItem ).Header is ICListViewModel ) ||
				 sender as ListBox != null || sender as ListBoxItem != null )
			{
				ICBaseListViewModel.ICListViewModelFilterType filterType;
				if( sender as TreeViewItem != null && (sender as TreeViewItem).Header is ICListViewModel )
				{
					filterType = ((sender as TreeViewItem).Header as ICListViewModel).ListViewModelType;
				}
				else if( CatalogListViewModel.Instance.CurrentList as ICListViewModel != null )
				{
					filterType = (CatalogListViewModel.Instance.CurrentList as ICListViewModel).ListViewModelType;
				}
				else
				{
					filterType = ICBaseListViewModel.ICListViewModelFilterType.MT_None;
				}
			}
			return true;
		}

		public static bool ShouldAddToFavorites( object sender, DragEventArgs e )
		{
			bool addToFavorites = false;

			// The filter type is taken from the first source that applies. That is the node under
			// the pointer when the whole tree is the sender, then the hovered list node, then the
			// current list, and otherwise MT_None. Only MT_Favorites returns true, so dropped
			// images are also marked as favorites.
			if ( sender as TreeView != null && ( sender as TreeView ).DataContext is BaseCatalogVM ||
				 sender as TreeViewItem != null && ( sender as TreeViewItem ).Header is ICListViewModel ||
				 sender as ListBox != null || sender as ListBoxItem != null )
			{
				ICBaseListViewModel.ICListViewModelFilterType filterType = default(ICBaseListViewModel.ICListViewModelFilterType);
				if ( sender as TreeView != null && ( sender as TreeView ).DataContext is BaseCatalogVM )
				{
					// The node is found by hit-testing at the drop position, because the sender
					// here is the whole tree rather than the node that was dropped on.
					var item = ( VisualTreeHelperExt.GetItemByMousePoint( ( TreeView )sender, e.GetPosition( ( TreeView )sender ), typeof( TreeViewItem ) ) as TreeViewItem )?.DataContext as ICBaseListViewModel;
					if( item != null )
					{
						filterType = item.ListViewModelType;
					}
				}
				else if( sender as TreeViewItem != null && (sender as TreeViewItem).Header is ICListViewModel )
				{
					filterType = ((sender as TreeViewItem).Header as ICListViewModel).ListViewModelType;
				}
				else if( CatalogListViewModel.Instance.CurrentList as ICListViewModel != null )
				{
					filterType = (CatalogListViewModel.Instance.CurrentList as ICListViewModel).ListViewModelType;
				}
				else
				{
					filterType = ICBaseListViewModel.ICListViewModelFilterType.MT_None;
				}
				if ( filterType == ICBaseListViewModel.ICListViewModelFilterType.MT_Favorites )
				{
					addToFavorites = true;
				}
			}
			return addToFavorites;
		}

		private void TreeViewItem_DragLeave( object sender, DragEventArgs e )
		{
			if ( !IsAllowedDnD( sender, e ) ) 
				return;

			e.Effects = _currentDragDropEffects;
			e.Handled = true;
			// Clearing the target means a drop outside any node finds no group to add images to.
			targetItem = null;
			_itemHoverTimer.Stop();
			_isHoverOnItemLongEnough = false;
		}

		private void TreeViewItem_DragOver( object sender, DragEventArgs e )
		{
			if ( !IsAllowedDnD( sender, e ) )
				return;

			e.Effects = _currentDragDropEffects;
			if ( DTLiteUltraBaseApp.m_MainWnd.OwnedWindows.Count == 0 || !BaseApp.bFileDialogOpened )
			{
				e.Handled = true;
				if ( _isHoverOnItemLongEnough )
				{
					BaseApp.TraceWrite("_isHoverOnItemLongEnough");
					// After the hover delay a list node becomes the target. It is selected and
					// expanded, and it is redirected to the catalog root the same way as in
					// DragEnter when it is a filtered IC list.
					if ( ( sender as TreeViewItem ).Header is ListViewModel )
					{
						var list = ( ( TreeViewItem )sender ).Header as ListViewModel;
						targetItem = list.ItemsModel;
						list.IsSelectedInTree = true;
						if ( list.IsExpanded != true )
						{
							list.IsExpanded = true;
						}
						if (((TreeViewItem)sender).Header is ICListViewModel && ( ( sender as TreeViewItem ).Header as ICListViewModel ).ListViewModelType != ICBaseListViewModel.ICListViewModelFilterType.MT_None )
						{
							targetItem = CatalogListViewModel.Instance.imageCatalogVM.ItemsModel;
						}
					}
					// Only one node stays highlighted during a hover. The previous one is
					// deselected before the new target is selected.
					if ( prevSelected != targetItem )
					{
						if ( prevSelected != null )
						{
							prevSelected.IsSelectedInTree = false;
						}
						targetItem.IsSelectedInTree = true;
					}
					prevSelected = targetItem;
				}

				// Only a group that is not being renamed is expanded, and only once the hover
				// delay has passed. A quick pass over a group leaves it collapsed.
				if(targetItem == null || targetItem.IsEditingInTree || targetItem.itemType != ItemType.Group )
				{
					return;
				}
				if( targetItem.IsExpanded == false && _isHoverOnItemLongEnough )
				{
					targetItem.IsExpanded = true;
				}
			}
		}

		private void TreeViewCatalog_PreviewMouseRightButtonDown( object sender, MouseButtonEventArgs e ) {
			TreeViewCatalog.Focus();
		}

		private void TreeViewCatalog_Drop(object sender, DragEventArgs e)
		{
			if ( !IsAllowedDnD( sender, e ) )
				return;
			// No DragLeave follows a drop, so the hover state ends here.
			_itemHoverTimer.Stop();
			_isHoverOnItemLongEnough = false;
			bool shouldAddToFavorites = ShouldAddToFavorites(sender, e);
			if ( e.Data is DataObject )
			{
				// Files dragged with "DraggingFromRUListView", or as a plain file list, are added
				// to the target group as images. The favorites flag is computed before this from
				// the drop location. A list-view drag ends here without adding anything.
				if ( e.Data.GetDataPresent( "DraggingFromRUListView" ) )
				{
					var filePaths = ((DataObject)e.Data).GetFileDropList();
					if (filePaths.Count > 0)
					{
						if ( targetItem != null )
						{
							( targetItem as ICItem ).AddImages( filePaths, shouldAddToFavorites );
						}
						targetItem = null;
						return;
					}
				}

				if ( e.Data.GetDataPresent( "DragAndDropInListView" ) )
				{
					return;
				}

				if ( ( ( DataObject )e.Data ).ContainsFileDropList() )
				{
					var filePaths = ( ( DataObject )e.Data ).GetFileDropList();
					if ( filePaths.Count > 0 )
					{
						if ( targetItem != null )
						{
							( targetItem as ICItem ).AddImages( filePaths, shouldAddToFavorites );
						}
						targetItem = null;
						return;
					}
				}
				return;
			}

			// Reached only when the data is not a DataObject. The target is still cleared so it
			// does not carry over to the next drag.
			targetItem = null;
		}

		public override string ToString()
		{
			return "IC";
		}

		private void NameEdit_IsVisibleChanged( object sender, DependencyPropertyChangedEventArgs e )
		{
			// The edit box opens (F2) with the group's name selected.
			var box = ( TextBox )sender;
			if ( !box.IsVisible )
				return;
			// The text is reloaded from the model each time the box appears. Text left over from
			// an earlier cancelled edit is replaced before SelectAll.
			box.Text = ( box.DataContext as ItemModel )?.Name;
			box.Focus();
			box.SelectAll();
		}

		private void NameEdit_KeyDown( object sender, KeyEventArgs e )
		{
			var box = ( TextBox )sender;
			// Enter commits the rename and Escape only ends edit mode. Both return focus to the
			// tree, and any other key is left to the text box.
			if ( e.Key == Key.Return )
				( box.DataContext as ICItem )?.Rename( box.Text );
			else if ( e.Key == Key.Escape )
				( box.DataContext as ItemModel ).IsEditingInTree = false;
			else
				return;
			e.Handled = true;
			TreeViewCatalog.Focus();
		}

		private void NameEdit_LostFocus( object sender, RoutedEventArgs e )
		{
			var box = ( TextBox )sender;
			// Focus leaving the box commits the rename only if edit mode is still on. After Escape
			// has cleared the flag, the refocus that Escape itself triggers does not rename.
			if ( ( box.DataContext as ItemModel )?.IsEditingInTree == true )
				( box.DataContext as ICItem )?.Rename( box.Text );
		}

		private void ICommandExecutedHandler_OnExecuted( object sender, object e )
		{
			// After the bound command runs, keyboard focus moves to the image filter box.
			ImageFilterTextBox.Focus();
		}
	}
}
