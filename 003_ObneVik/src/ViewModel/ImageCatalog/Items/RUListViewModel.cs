/*
 * View model for the recently used images list. The root RUItem is built once in the constructor,
 * and the commands here delegate to it or to the selected items. Selection lives in SelectedItems;
 * orphan status is checked against the disk at each read. The view must call OnSelectionChanged
 * for bindings on IsCurrentItemOrphaned to update.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using DotNetCommon;
using JalraLia.NET.Common.Utils.Clases;
using ObneVik.ViewModel.ImageCatalog.Base;


namespace ObneVik.ViewModel.ImageCatalog.Items
{
    public class RUListViewModel : ICRUIBaseListViewModel
    {
        /// <summary>
        /// Root of the list; every command that acts on the whole list goes through it.
        /// </summary>
        private RUItem itemsModel;
        private RUItem parentItemsModel;


        public RUListViewModel()
        {
            itemsModel = RUItem.GetRecentlyUsed();
            Icon = Application.Current.MainWindow.TryFindResource("ICRoot") as ImageSource;
            InitFilteredImageCollection();
        }

        #region ListViewModel members

        protected override string RegistrySaveKey
        {
            get { return "RUSort"; }
        }

        public override ItemModel ItemsModel
        {
            get { return itemsModel; }
        }

        public override ItemModel ParentItemsModel
        {
            get
            {
                return parentItemsModel;
            }
            // Takes any ItemModel but stores it with `as RUItem`, so a value of another type is
            // stored as null while the notification is still raised.
            set
            {
                if (parentItemsModel == value) return;
                parentItemsModel = value as RUItem;
                OnPropertyChanged("ParentItemsModel");
            }
        }

        #endregion

        #region Public Properties

        public string Name
        {
            get { return itemsModel.Name; }
            set { itemsModel.Name = value; }
        }
        public string Size
        {
            get { return itemsModel.Size; }
        }

        private RUItem FirstSelectedItem
        {
            // Null when nothing is selected or the first selection is not an RUItem.
            get { return SelectedItems.FirstOrDefault() as RUItem; }
        }

        /// <summary>
        /// The first selected image's file is missing.
        /// </summary>
        public bool IsCurrentItemOrphaned
        {
            // Only the first selected item is checked, so other missing files in a multiple
            // selection do not affect this value.
            get { return FirstSelectedItem != null && !File.Exists(FirstSelectedItem.ImagePath); }
        }
        #endregion

        #region Main Functions

        /// <summary>
        /// IsCurrentItemOrphaned has no backing field that raises notifications, so it is announced
        /// here on each selection change.
        /// </summary>
        public void OnSelectionChanged()
        {
            OnPropertyChanged("IsCurrentItemOrphaned");
        }


        /// <summary>
        /// Delete all selections.
        /// </summary>
        public void DeSelectAll()
        {
            SelectedItems.Clear();
        }

        /// <summary>
        /// Adds the item to the selection.
        /// </summary>
        public void SelectRUItem(RUItem item)
        {
            SelectedItems.Add(item);
        }

        /// <summary>
        /// Removes the item from the selection.
        /// </summary>
        public void DeSelectRUItem(RUItem item)
        {
            SelectedItems.Remove(item);
        }

        #endregion

        private RelayCommand _clearRUImagesCommand;
        public ICommand ClearRUImagesCommand
        {
            get
            {
                // Created on first access and reused; it can always execute.
                return _clearRUImagesCommand ?? (_clearRUImagesCommand = new RelayCommand(ClearRUImages, () => true));
            }
        }
        public void ClearRUImages()
        {
            itemsModel.ClearRecentlyUsed();
        }

        private RelayCommand _removeRUImages;

        /// <summary>
        /// Removes the selected images from the list and from the engine's recently used folder.
        /// </summary>
        public ICommand RemoveRUImagesCommand
        {
            get
            {
                return _removeRUImages ?? (_removeRUImages = new RelayCommand(() =>
                {
                    // The selection is copied to a list first, so the loop walks a snapshot rather
                    // than the live collection while items are removed.
                    foreach (var item in SelectedItems.OfType<RUItem>().ToList())
                        item.Remove();
                }, () => SomeItemSelected));
            }
        }

        private RelayCommand _removeOrphanedRUImages;
        public ICommand RemoveOrphanedRUImagesCommand
        {
            // Runs on the root, which rebuilds the whole list after deleting links whose files are
            // missing.
            get { return _removeOrphanedRUImages ?? (_removeOrphanedRUImages = new RelayCommand(() => itemsModel.RemoveOrphaned(), () => true)); }
        }

        private RelayCommand _addingToImageCatalog;
        public ICommand AddToImageCatalog
        {
            get { return _addingToImageCatalog ?? (_addingToImageCatalog = new RelayCommand(() => AddSelectedImageToImageCatalog(), CanExecuteAddToImageCatalog)); }
        }


        private bool CanExecuteAddToImageCatalog()
        {
            // Disabled when nothing is selected or the first selected file is missing; other
            // missing files are skipped when the images are added.
            return SomeItemSelected && !IsCurrentItemOrphaned;
        }

        public void AddSelectedImageToImageCatalog()
        {
            // An item counts as orphaned when its Icon equals this resource, which is what
            // RUItem.Icon returns for a missing file.
            var orphanedImage = Application.Current.MainWindow.TryFindResource("OrphanedImage") as ImageSource;

            var images = new StringCollection();
            foreach (ItemModel item in SelectedItems)
            {
                if (item.Icon == orphanedImage)
                {
                    // Orphaned images are skipped
                    continue;
                }
                images.Add(item.ImagePath);
            }
            var mainWindowVM = (MainWindowViewModel)BaseApp.m_MainWnd.DataContext;
            // The first entry of TreeModel is taken to be the image catalog list; paths are added
            // to its ParentItemsModel, even when the collection is empty.
            var icVM = (ICListViewModel)mainWindowVM.ImageCatalogHost.TreeModel[0];
            (icVM.ParentItemsModel as ICItem).AddImages(images);
        }
    }
}
