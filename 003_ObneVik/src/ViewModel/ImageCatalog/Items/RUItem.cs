/*
 * Builds and maintains the recently used images list from the engine's image catalog.
 * GetRecentlyUsed creates a root item, and GetSubItems adds one child to it for each link in the
 * catalog's recently used folder. Remove, ClearRecentlyUsed and RemoveOrphaned change the engine's
 * link list first, call CommitChanges, and only then update the in-memory collections. Refresh and
 * RemoveOrphaned clear the root and rebuild it from the engine. ClearRecentlyUsed and
 * RemoveOrphaned work when called on either the root or a child, because they switch to the Parent
 * when one is set.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using DotNetCommon;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.FileSystem;
using JalraLia.NET.Common.Localization;
using ObneVik.ViewModel.ImageCatalog.Base;
using EngineLib;
using Image = System.Drawing.Image;
using Icon = System.Drawing.Icon;


namespace ObneVik.ViewModel.ImageCatalog.Items
{
    public  class RUItem : ICRUIBaseItemModel
    {
        /// <summary>
        /// Engine link this child was built from; Remove and RemoveOrphaned pass it back to
        /// DeleteItem, and MountImage reads its image info. The root has none.
        /// </summary>
        public IImageLink linkItem { get; set; }

        /// <summary>
        /// Last mount time as an OLE Automation date number, or 0 when it is unknown or the link
        /// has no image info.
        /// </summary>
        public double dLMT { get; set; }
        /// <summary>
        /// Private, so items are created only by GetRecentlyUsed and GetSubItems.
        /// </summary>
        private RUItem()
        {
        }

        /// <summary>
        /// Only appends to parent.ListChildren, in link order, and never clears it, so callers that
        /// rebuild must clear first.
        /// </summary>
        private static void GetSubItems(RUItem parent)
        {
            IImageCatalog iCatalog = BaseApp.daemonEngine.GetImageCatalog();

            IImageLinks iLinks = null;

            iCatalog.GetRecentlyUserFolder(out iLinks);

            for (int i = 0; i < iLinks.Count; i++)
            {
                IImageLink iLink;

                iLinks.GetItem(i, out iLink);

                // These defaults remain when the link has no image info: empty name, size text and
                // date, zero size and format 0.
                string displayName = "";
                string fileName = "";
                string lastMountDate = "";
                double lastMountTime = 0;

                int formatDescription = 0;


                long fileSize = 0;
                string fileSizeText = "";


                iLink.get_FileName(out fileName);

                IImageInfo iImageInfo = null;
                iLink.GetImageInfo(out iImageInfo);

                if (iImageInfo != null)
                {
                    ITreeItems iTree;
                    iCatalog.GetRootFolder(out iTree);
                    ITreeItem iItem;
                    // If the image is also in the catalog tree, its name there is shown; otherwise
                    // the file part of the path is used, for example "C:\img\disk.iso" gives
                    // "disk.iso".
                    iTree.FindItem(fileName, FieldType.ftFileName, true, out iItem);
                    if (iItem != null)
                    {
                        displayName = iItem.Name;
                    }
                    else
                    {
                        displayName = Path.GetFileName(fileName);
                    }

                    formatDescription = iImageInfo.FormatDescription;

                    // A value within 1 of zero is treated as no mount recorded, so the date text
                    // stays empty and dLMT stays 0.
                    if (Math.Abs(iImageInfo.LastMountTime) > 1)
                    {
                        DateTime lastMount = DateTime.FromOADate(iImageInfo.LastMountTime);
                        lastMountTime = iImageInfo.LastMountTime;
                        // Formatted with the current culture.
                        lastMountDate = lastMount.ToString();
                    }

                    // Images whose validation state is ivNO are validated before their size is
                    // read.
                    if (iImageInfo.ImageValidation == IMAGE_VALIDATION.ivNO)
                    {
                        iImageInfo.Validate();
                    }

                    fileSizeText = EngineHelper.GetFileSizeString(iImageInfo.FileSize);

                    

                    fileSize = iImageInfo.FileSize;
                }
                

                RUItem item;
                parent.ListChildren.Add(item = new RUItem
                                                   {
                                                       Parent = parent,
                                                       Name = displayName,
                                                       Size = fileSizeText,
                                                       nSize = fileSize,
                                                       linkItem = iLink,
                                                       itemType = ItemType.RU,
                                                       ImagePath = fileName,
                                                       LMT = lastMountDate,
                                                       dLMT = lastMountTime,
                                                       IsRoot = false
                                                   });
                // Set after construction through FormatLocalizable; this is 0 when there was no
                // image info.
                item.FormatLocalizable.TranslationId = formatDescription;

            }
        }

        // ReSharper disable once InconsistentNaming
        private ImageSource _icon;

        /// <summary>
        /// Checks the disk on every read, so an image whose file disappears turns orphaned without
        /// a refresh.
        /// </summary>
        public override ImageSource Icon
        {
            get
            {

                bool isFileExists = File.Exists(ImagePath);

                if (!isFileExists)
                {
                    // Can return null if the main window has no OrphanedImage resource.
                    return Application.Current.MainWindow.TryFindResource("OrphanedImage") as ImageSource;
                }

                // The icon is looked up once and then cached; the orphaned image is never cached,
                // so a file that comes back shows its own icon again.
                if (_icon == null)
                    _icon = GetImageFileIcon(ImagePath, isFileExists);
                return _icon;
            }
            set
            {
                if (value == _icon) return;
                _icon = value;
            }
        }



        /// <summary>
        /// Root item: IsRoot is true and it has no linkItem; its children are filled once here.
        /// </summary>
        public static RUItem GetRecentlyUsed()
        {
            var recentlyUsedItem = new RUItem
            {
                Name = DTLocalization.GetString(5219),
                IsRoot = true,
                itemType = ItemType.RU,
            };
            GetSubItems(recentlyUsedItem);
            return recentlyUsedItem;
        }

        public override void Refresh()
        {
            var imageCatalog = BaseApp.daemonEngine.GetImageCatalog();
            
            // The catalog's validation is refreshed before the list is rebuilt from it.
            imageCatalog.RefreshValidation();

            // Both collections are cleared because GetSubItems only appends.
            Children.Clear();
            ListChildren.Clear();

            GetSubItems(this);
            base.Refresh();
        }

        /// <summary>
        /// Meant for child items: it relies on linkItem and Parent, which only children have.
        /// </summary>
        public override void Remove()
        {
            IImageLinks links;
            
            var imageCatalog = BaseApp.daemonEngine.GetImageCatalog();

            imageCatalog.GetRecentlyUserFolder(out links);
            
            links.DeleteItem(linkItem);
            
            imageCatalog.CommitChanges();

            // remove the current RUItem from the collection
            Parent.ListChildren.Remove(this);
        }

        /// <summary>
        /// Clears the engine's whole recently used folder, then the root's ListChildren; Parent is
        /// that root when called on a child, and this item is the root otherwise.
        /// </summary>
        public void ClearRecentlyUsed()
        {
            var imageCatalog = BaseApp.daemonEngine.GetImageCatalog();

            IImageLinks links;
            imageCatalog.GetRecentlyUserFolder(out links);

            links.DeleteAll();

            imageCatalog.CommitChanges();

            // remove all items in RU
            if (Parent != null)
                Parent.ListChildren.Clear();
            else
                ListChildren.Clear();
        }

        public override void RemoveOrphaned()
        {
            var daemonEngine = BaseApp.daemonEngine;
            var imageCatalog = daemonEngine.GetImageCatalog();

            IImageLinks links;
            imageCatalog.GetRecentlyUserFolder(out links);

            // Resolves to the root, whichever item this is called on.
            var model = Parent ?? this;

            // The loop deletes only engine links, not ListChildren entries, so the collection is
            // not modified while it is enumerated.
            foreach (var item in model.ListChildren)
            {
                IImageInfo iImageInfo;
                ((RUItem)item).linkItem.GetImageInfo(out iImageInfo);

                // A link without image info is checked by its own file name.
                bool isFileExists = File.Exists(iImageInfo?.Path ?? item.ImagePath);

                if (!isFileExists)
                {
                    links.DeleteItem(((RUItem)item).linkItem);
                }
            }

            // All deletions are committed at once, after the loop.
            daemonEngine.GetImageCatalog().CommitChanges();
            // The root's collections are cleared before the rebuild fills them again.
            model.Children.Clear();
            model.ListChildren.Clear();

            GetSubItems((RUItem)model);
        }

        /// <summary>
        /// Mounts through the main window's DevicesHost, then sends two analytics events for the
        /// mount source and method.
        /// </summary>
        public override void MountImage(bool advancedMount = false, bool showWizard = false, bool fromSideBar = false)
        {
            IImageInfo iImageInfo;
            linkItem.GetImageInfo(out iImageInfo);
            
            // A link without image info is mounted by its own file name.
            string imagePath = iImageInfo?.Path ?? ImagePath;
            
            // Throws InvalidCastException if the main window's DataContext is not a
            // MainWindowViewModel.
            var mainWindowVM = (MainWindowViewModel)BaseApp.m_MainWnd.DataContext;
            mainWindowVM.DevicesHost.Mount(imagePath, advancedMount, null, true);

            SenderGoogleAnalytics.SendMessageEvent("Application", "MountSource", "RUI", 0);
            SenderGoogleAnalytics.SendMessageEvent("Application", "MountWay", "QuickMount", 0);
        }
    }
}
