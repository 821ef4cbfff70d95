/*
 * Holds the state of the first backup wizard page: a task name, a source type and a list of
 * offered network devices. While the page is shown, that list follows the file transfer helper's
 * device events. Property setters raise change notices for the derived flags the view binds to
 * (IsNetworkBackupType, NextIsEnabled, IsNetworkDeviceTarget). SetNetworkDevice preselects a
 * device and asks the service's device manager for any device not already listed.
 * CanMoveToNextPage refuses a blank name, or the Network type with no device chosen. Device
 * callbacks make their list changes through the main dispatcher rather than on the calling thread.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using DotNetCommon.App;
using DotNetCommon.Structs;
using DotNetCommon.Utils;
using DotNetCommon.Utils.FileTransfer;
using DotNetCommon.ViewModel.Base;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using JalraLia.NET.Common.DSEnums;
using JalraLia.NET.Common.Utils;
using ObneVik.ViewModel.ImageCatalog.Items.Base;
using ObneVik.ViewModel.NetworkDevices.Network;

namespace ObneVik.ViewModel.Wizards.Pages
{
    /// <summary>
    /// First page of the backup wizard: the task's name and where it backs up from, a network
    /// device or a folder of this computer (External). While shown it offers the devices the
    /// bus service reports.
    /// </summary>
    public class BackupTypeVM : DTWizardPageBaseVM, IDisposable, IFileTransferDeviceEvents
    {
        private string _taskName;
        /// <summary>
        /// Starts as External, so a fresh page needs no device; SetInitialValues resets it to the
        /// same value.
        /// </summary>
        private BackupTypeEnum _selectedBackupType = BackupTypeEnum.External;
        private ViewModelItem<NetworkDeviceViewModel> _currentNetworkDevice;
        private NetworkDeviceViewModel _selectedNetworkDevice;
        /// <summary>
        /// Stays null until SetBackupTasks runs, and BackupTasks returns it as is, so a caller that
        /// reads it first gets null.
        /// </summary>
        private SortableObservableCollection<BaseBackupItem> _backupTasks;

        public BackupTypeVM(DTWizardBase wizard)
            : base(wizard)
        {
            NetworkDevices = new ObservableCollection<ViewModelItem<NetworkDeviceViewModel>>();
        }

        public string TaskName
        {
            get { return _taskName; }
            // NextIsEnabled is raised again because the name is one of the checks
            // CanMoveToNextPage makes; nothing is raised for an unchanged value.
            set { if (SetProperty(ref _taskName, value, "TaskName")) OnPropertyChanged("NextIsEnabled"); }
        }

        public BackupTypeEnum SelectedBackupType
        {
            get { return _selectedBackupType; }
            set
            {
                // SetProperty returns false for an unchanged value, so the dependent notices are
                // skipped then.
                if (!SetProperty(ref _selectedBackupType, value, "SelectedBackupType")) return;
                OnPropertyChanged("IsNetworkBackupType");
                OnPropertyChanged("NextIsEnabled");
            }
        }

        public bool IsNetworkBackupType
        {
            get { return SelectedBackupType == BackupTypeEnum.Network; }
            // False always maps to External, the only other value of the enum.
            set { SelectedBackupType = value ? BackupTypeEnum.Network : BackupTypeEnum.External; }
        }

        /// <summary>
        /// The devices offered on this page.
        /// </summary>
        public ObservableCollection<ViewModelItem<NetworkDeviceViewModel>> NetworkDevices { get; private set; }

        /// <summary>
        /// The device chosen on this page; it becomes SelectedNetworkDevice when the page is left
        /// forward with the Network type.
        /// </summary>
        public ViewModelItem<NetworkDeviceViewModel> CurrentNetworkDevice
        {
            get { return _currentNetworkDevice; }
            set { if (SetProperty(ref _currentNetworkDevice, value, "CurrentNetworkDevice")) OnPropertyChanged("NextIsEnabled"); }
        }

        /// <summary>
        /// The device the task backs up; null for a folder of this computer. The other pages
        /// learn of a change through EventAggregator.
        /// </summary>
        public NetworkDeviceViewModel SelectedNetworkDevice
        {
            get { return _selectedNetworkDevice; }
            set
            {
                // The aggregator event fires only on a real change, so assigning the same device
                // again does not notify the other pages twice.
                if (!SetProperty(ref _selectedNetworkDevice, value, "SelectedNetworkDevice")) return;
                OnPropertyChanged("IsNetworkDeviceTarget");
                EventAggregator.FireBackupSourceDeviceChanged();
            }
        }

        public bool IsNetworkDeviceTarget
        {
            get { return SelectedNetworkDevice != null; }
        }

        /// <summary>
        /// Offers the device (the one a backup was started for) and chooses it, with the Network
        /// type. A device the service no longer knows is not offered.
        /// </summary>
        public void SetNetworkDevice(NetworkDevice device)
        {
            // Matching is by device id, so a device already offered is reused and not added a
            // second time.
            var item = NetworkDevices.FirstOrDefault(d => d.Value.Device.Id == device.Id);
            if (item == null)
            {
                ElriNex.TNetworkDevice networkDevice;
                try
                {
                    // A COMException is taken as the service having stopped: the app is told and
                    // the method returns, leaving the current device and type unchanged.
                    networkDevice = BaseDSServiceApp.networkDeviceManager.GetDeviceById(device.Id);
                }
                catch (COMException)
                {
                    BaseDSServiceApp.OnServiceStopped();
                    return;
                }

                // A device with a null bsId is neither offered nor chosen, the same filter
                // OnDeviceFound applies.
                if (networkDevice.bsId == null)
                    return;

                item = new ViewModelItem<NetworkDeviceViewModel>(device.Name, new NetworkDeviceViewModel(networkDevice));
                NetworkDevices.Add(item);
            }

            // Both setters raise NextIsEnabled; because the type is set last, the final notice
            // sees the device already in place.
            CurrentNetworkDevice = item;
            SelectedBackupType = BackupTypeEnum.Network;
        }

        /// <summary>
        /// The tasks of the backup list, against which a new start time is compared.
        /// </summary>
        public void SetBackupTasks(IEnumerable backupTasks)
        {
            // Each call replaces the collection; null input gives an empty one, and OfType drops
            // items that are not BaseBackupItem.
            _backupTasks = new SortableObservableCollection<BaseBackupItem>();
            if (backupTasks != null)
                _backupTasks.AddRange(backupTasks.OfType<BaseBackupItem>());
        }

        public SortableObservableCollection<BaseBackupItem> BackupTasks()
        {
            return _backupTasks;
        }

        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            // Clearing first removes a stale message once the page passes; base is then called
            // with false because the reset has already been done here.
            if (resetErrorState)
                ResetErrorState();

            if (string.IsNullOrWhiteSpace(TaskName))
            {
                ErrorText.TranslationId = (int)TranslationContainer.DTTranslationString.Backup_Empty_Task_Name;
                ErrorMessageImage = MessageBoxImage.Error;
                return false;
            }

            // Only the Network type needs a device; External passes with CurrentNetworkDevice
            // null.
            if (SelectedBackupType == BackupTypeEnum.Network && CurrentNetworkDevice == null)
            {
                ErrorText.TranslationId = (int)TranslationContainer.DTTranslationString.Backup_No_Network_Device;
                ErrorMessageImage = MessageBoxImage.Error;
                return false;
            }

            return base.CanMoveToNextPage(false, notifyLinkedModel);
        }

        public override void SetInitialValues()
        {
            base.SetInitialValues();
            // An empty name keeps Next refused until the user types one; whitespace alone is
            // refused too.
            TaskName = "";
            SelectedBackupType = BackupTypeEnum.External;
        }

        public override void OnShowPage()
        {
            base.OnShowPage();
            // The handler is added only while the page is shown and is removed in OnHidePage and
            // Dispose, so a hidden page's list does not change.
            FileTransferHelper.Instance.AddDeviceHandler(this);
        }

        public override void OnHidePage()
        {
            base.OnHidePage();
            FileTransferHelper.Instance.RemoveDeviceHandler(this);
        }

        public void Dispose()
        {
            // Removed here as well, so a page disposed while still shown stops getting device
            // events.
            FileTransferHelper.Instance.RemoveDeviceHandler(this);
            NetworkDevices.Clear();
        }

        #region IFileTransferDeviceEvents

        public void OnDeviceAdded(ElriNex.TNetworkDevice device)
        {
            // An added device takes the same path as a found one, so the same duplicate and
            // null-id checks apply.
            OnDeviceFound(device);
        }

        /// <summary>
        /// A device the service reports is offered once.
        /// </summary>
        public void OnDeviceFound(ElriNex.TNetworkDevice device)
        {
            ThreadHelper.ExecuteInMainDispatcher(() =>
            {
                // The device's bsId is compared with each entry's Device.Id; a device reported
                // twice with bsId "a" gives one entry.
                if (device.bsId != null && NetworkDevices.All(d => d.Value.Device.Id != device.bsId))
                    NetworkDevices.Add(new ViewModelItem<NetworkDeviceViewModel>(device.bsName, new NetworkDeviceViewModel(device)));
            });
        }

        public void OnDeviceRemoved(string id)
        {
            ThreadHelper.ExecuteInMainDispatcher(() =>
            {
                var item = NetworkDevices.FirstOrDefault(d => d.Value.Device.Id == id);
                if (item == null)
                    return;
                NetworkDevices.Remove(item);
                // Clearing the choice when its device leaves raises NextIsEnabled and makes
                // CanMoveToNextPage refuse Network until another device is picked.
                if (CurrentNetworkDevice == item)
                    CurrentNetworkDevice = null;
            });
        }

        /// <summary>
        /// A failed lookup leaves the list as it is.
        /// </summary>
        public void OnDeviceNotFound(int err)
        {
        }

        /// <summary>
        /// A rename does not change the shown entry; it keeps the name it was added with.
        /// </summary>
        public void OnDeviceRenamed(string id, string name)
        {
        }

        #endregion
    }
}
