using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DotNetCommon.App;
using DotNetCommon.Structs;
using DotNetCommon.Utils;
using ElriNex;
using FileTransfer;
using JalraLia.NET.Common.Utils.Clases;
using ObneVik.ViewModel.NetworkDevices.Base;

namespace ObneVik.ViewModel.NetworkDeviceFiles.Base
{
    /// <summary>
    /// What a category holds for the backup source page: its name, path and kind as the device
    /// sent them, and the files of the folder open in it.
    /// </summary>
    public partial class NetDeviceCategory : NotifyPropertyChangedObject
    {
        private string _selectedFilesDescription;

        public string Name { get; set; }

        public string CategoryPath { get; set; }

        public eFSCategory Type { get; set; }

        /// <summary>
        /// The files of the folder open in the category.
        /// </summary>
        public ObservableCollection<BaseNetDeviceFileVM> Files { get; } = new ObservableCollection<BaseNetDeviceFileVM>();

        public List<BaseNetDeviceFileVM> SelectedFiles
        {
            get { return Files.Where(file => file.IsSelected).ToList(); }
        }

        /// <summary>
        /// "selected / listed", e.g. "2 / 10".
        /// </summary>
        public string SelectedFilesDescription
        {
            get { return _selectedFilesDescription; }
            private set
            {
                _selectedFilesDescription = value;
                OnPropertyChanged("SelectedFilesDescription");
            }
        }

        public void UpdateSelectedFilesDescription()
        {
            SelectedFilesDescription = SelectedFiles.Count + " / " + Files.Count;
        }

        /// <summary>
        /// Asks the device for the folder's content; it comes back through
        /// OnRequestFoldersFinished, which hands it to SetFiles.
        /// </summary>
        public void OpenFolder(BaseNetDeviceFileVM folder)
        {
            BaseDSServiceApp.networkDeviceManager.RequestFolders(Device.Id, folder.Path);
        }

        /// <summary>
        /// A folder listing: its structure is a list whose entries carry the TFSItem fields.
        /// </summary>
        public void SetFiles(TFSList list)
        {
            Files.Clear();
            foreach (var item in FileTransferUtils.ParseList(list.bsStructure))
            {
                string name, path, isFolder;
                item.GetValue("Name", out name);
                item.GetValue("Path", out path);
                item.GetValue("IsFolder", out isFolder);
                Files.Add(new BaseNetDeviceFileVM { FileName = name, Path = path, IsDirectory = isFolder == "1", CategoryType = Type });
            }
            UpdateSelectedFilesDescription();
        }

        /// <summary>
        /// The categories a device sent: a list whose entries carry the TFSCategory fields
        /// without their type prefix (path, name, type).
        /// </summary>
        public static List<NetDeviceCategory> ParseCategories(NetworkDevice device, string catList)
        {
            var categories = new List<NetDeviceCategory>();
            foreach (var item in FileTransferUtils.ParseList(catList))
            {
                string name, path, type;
                item.GetValue("name", out name);
                item.GetValue("path", out path);
                item.GetValue("type", out type);
                int typeValue;
                int.TryParse(type, out typeValue);
                var category = IsGalleryLikeType((eFSCategory)typeValue) ? new NetDeviceGalleryCategory(device) : new NetDeviceCategory(device);
                category.Name = name;
                category.CategoryPath = path;
                category.Type = (eFSCategory)typeValue;
                categories.Add(category);
            }
            return categories;
        }
    }
}
