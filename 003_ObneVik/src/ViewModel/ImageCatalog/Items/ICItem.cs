using System.Collections.Specialized;
using System.IO;
using System.Linq;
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
        /// The root group of the catalog, named "Images".
        /// </summary>
        public static ICItem GetImageCatalog()
        {
            return new ICItem
            {
                Name = DTLocalization.GetString(4783),
                IsRoot = true,
                IsTreeItem = true,
                itemType = ItemType.Group
            };
        }

        /// <summary>
        /// Adds the files to the engine's catalog and lists each one not yet in this group.
        /// </summary>
        public void AddImages(StringCollection filePaths, bool addToFavorites = false)
        {
            foreach (string path in filePaths)
            {
                EngineHelper.AddItemToIC(path);
                if (ListChildren.Any(i => string.Equals(i.ImagePath, path, System.StringComparison.OrdinalIgnoreCase)))
                    continue;

                ListChildren.Add(new ICItem
                {
                    Parent = this,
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
            foreach (var item in ListChildren.Where(i => i.ImagePath?.ToLower() == imagePath))
                item.OnPropertyChanged("Icon");
            foreach (var group in Children.OfType<ICItem>())
                group.ChangeImageMountState(imagePath);
        }

        /// <summary>
        /// Images no longer in the engine's catalog leave the list.
        /// </summary>
        public override void Refresh()
        {
            ITreeItems root;
            BaseApp.daemonEngine.GetImageCatalog().GetRootFolder(out root);
            foreach (var item in ListChildren.Where(i => i.itemType == ItemType.Image).ToList())
            {
                ITreeItem found;
                root.FindItem(item.ImagePath, FieldType.ftFileName, true, out found);
                if (found == null)
                    ListChildren.Remove(item);
            }
            base.Refresh();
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
