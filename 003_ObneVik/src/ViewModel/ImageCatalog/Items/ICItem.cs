using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Media;
using DotNetCommon;
using DotNetCommon.Utils;
using EngineLib;
using JalraLia.NET.Common.Localization;
using ObneVik.ViewModel.ImageCatalog.Base;

namespace ObneVik.ViewModel.ImageCatalog.Items
{
    /// <summary>
    /// A group of the image catalog (its images in ListChildren) or one image of it.
    /// </summary>
    public class ICItem : ICBaseItem
    {
        /// <summary>
        /// The engine's entry of this group or image; null for the root group.
        /// </summary>
        private ITreeItem treeItem;
        private ImageSource imageIcon;

        /// <summary>
        /// The root group of the catalog, named "Images", with the groups and images the engine's
        /// catalog holds.
        /// </summary>
        public static ICItem GetImageCatalog()
        {
            var root = new ICItem
            {
                Name = DTLocalization.GetString(4783),
                IsRoot = true,
                IsTreeItem = true,
                itemType = ItemType.Group
            };
            root.Refresh();
            return root;
        }

        /// <summary>
        /// An image shows the engine's icon of its file, which tells whether it is mounted (read
        /// again after each mount change), else the shell's icon of the file or of its type.
        /// </summary>
        public override ImageSource Icon
        {
            get
            {
                if (itemType != ItemType.Image)
                    return base.Icon;
                if (imageIcon == null)
                    imageIcon = GetImageFileIcon(ImagePath, File.Exists(ImagePath));
                return imageIcon;
            }
            set { base.Icon = value; }
        }

        /// <summary>
        /// The engine's folder of this group.
        /// </summary>
        private ITreeItems GetFolder()
        {
            ITreeItems folder;
            if (treeItem == null)
                BaseApp.daemonEngine.GetImageCatalog().GetRootFolder(out folder);
            else
                treeItem.GetSubItems(out folder);
            return folder;
        }

        /// <summary>
        /// Adds the files to the engine's catalog and lists each one not yet in the root group,
        /// where the engine keeps it.
        /// </summary>
        public void AddImages(StringCollection filePaths, bool addToFavorites = false)
        {
            var root = this;
            while (!root.IsRoot)
                root = (ICItem)root.Parent;
            foreach (string path in filePaths)
            {
                EngineHelper.AddItemToIC(path);
                if (root.ListChildren.Any(i => string.Equals(i.ImagePath, path, System.StringComparison.OrdinalIgnoreCase)))
                    continue;

                ITreeItem entry;
                root.GetFolder().FindItem(path, FieldType.ftFileName, false, out entry);
                root.ListChildren.Add(new ICItem
                {
                    Parent = root,
                    treeItem = entry,
                    Name = Path.GetFileName(path),
                    ImagePath = path,
                    itemType = ItemType.Image
                });
            }
        }

        /// <summary>
        /// The images of this group and its subgroups at that path (lower case) show their new
        /// state.
        /// </summary>
        public void ChangeImageMountState(string imagePath)
        {
            foreach (var item in ListChildren.OfType<ICItem>().Where(i => i.ImagePath?.ToLower() == imagePath))
            {
                item.imageIcon = null;
                item.OnPropertyChanged("Icon");
            }
            foreach (var group in Children.OfType<ICItem>())
                group.ChangeImageMountState(imagePath);
        }

        /// <summary>
        /// The groups (Children) and images (ListChildren) of the group are read again from the
        /// engine's catalog.
        /// </summary>
        public override void Refresh()
        {
            var folder = GetFolder();
            Children.Clear();
            ListChildren.Clear();
            for (int i = 0; i < folder.Count; i++)
            {
                ITreeItem entry;
                folder.GetItem(i, out entry);
                var item = new ICItem { Parent = this, treeItem = entry, Name = entry.Name, IsTreeItem = entry.IsFolder };
                if (entry.IsFolder)
                {
                    item.itemType = ItemType.Group;
                    item.Refresh();
                    Children.Add(item);
                }
                else
                {
                    item.itemType = ItemType.Image;
                    item.ImagePath = entry.FileName;
                    ListChildren.Add(item);
                }
            }
            base.Refresh();
        }

        /// <summary>
        /// The entry leaves the engine's catalog, and the change is committed, before it leaves the
        /// tree.
        /// </summary>
        public override void Remove()
        {
            ((ICItem)Parent).GetFolder().DeleteItem(treeItem);
            BaseApp.daemonEngine.GetImageCatalog().CommitChanges();
            base.Remove();
        }

        /// <summary>
        /// Ends the editing of the group's name; a name that is not empty is given to the engine's
        /// entry and committed.
        /// </summary>
        public void Rename(string name)
        {
            IsEditingInTree = false;
            if (string.IsNullOrWhiteSpace(name) || name == Name)
                return;
            treeItem.Name = name;
            BaseApp.daemonEngine.GetImageCatalog().CommitChanges();
            Name = name;
        }

        public override void MountImage(bool advancedMount = false, bool showWizard = false, bool fromSideBar = false)
        {
            if (itemType != ItemType.Image)
                return;
            ((MainWindowViewModel)BaseApp.m_MainWnd.DataContext).DevicesHost.Mount(ImagePath, advancedMount, null, true);
            SenderGoogleAnalytics.SendMessageEvent("Application", "MountSource", "IC", 0);
        }
    }
}
