/*
 * Shows a dialog for editing one device's transfer and browse access levels. The constructor fills
 * two separate lists with the same three localized choices, then preselects the entry in each
 * whose value equals the device's current level. The selections live in CurrentTransferPermission
 * and CurrentBrowsePermission. The OK handler only sets DialogResult to true, so the window itself
 * never writes the choices back to the device.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.View.SecondaryWindows.Base;
using ObneVik.Preferences.ViewModel;
using DotNetCommon.ViewModel.Base;
using FileTransfer;

namespace ObneVik.View.SecondaryWindows
{
    public partial class NetDeviceManagePermissions : BaseSecondaryWindow
    {
        /// <summary>
        /// The three choices map onto eAccessLevel. "Ask each time" is stored as eAccessNone, so any
        /// device whose level is eAccessNone shows that choice.
        /// </summary>
        public const eAccessLevel TRUSTED_VALUE = eAccessLevel.eAccessAllowed;
        public const eAccessLevel BLOCKED_VALUE = eAccessLevel.eAccessDenied;
        public const eAccessLevel REQUEST_VALUE = eAccessLevel.eAccessNone;
       
        /// <summary>
        /// Backing stores for the choice lists. Each list holds its own item instances, so a
        /// selection in one never refers to an object in the other.
        /// </summary>
        public ObservableCollection<ViewModelItem<eAccessLevel>> _transferPermissions;
        public ObservableCollection<ViewModelItem<eAccessLevel>> _browsePermissions;
        private ViewModelItem<eAccessLevel> _currentTransferPermission;
        private ViewModelItem<eAccessLevel> _currentBrowsePermission;
        
        
        public ObservableCollection<ViewModelItem<eAccessLevel>> TransferPermissions
        {
            get
            {
                return _transferPermissions;
            }
            set
            {
                // Notification is raised only when the new collection differs by Equals, so
                // assigning the same instance again triggers no rebind.
                if (!Equals(_transferPermissions, value))
                {
                    _transferPermissions = value;
                    OnPropertyChanged("TransferPermissions");
                }
            }
        }

        public ObservableCollection<ViewModelItem<eAccessLevel>> BrowsePermissions
        {
            get
            {
                return _browsePermissions;
            }
            set
            {
                if (!Equals(_browsePermissions, value))
                {
                    _browsePermissions = value;
                    OnPropertyChanged("BrowsePermissions");
                }
            }
        }

        /// <summary>
        /// Selected item of TransferPermissions. It is null when the device's level matched none of
        /// the three values.
        /// </summary>
        public ViewModelItem<eAccessLevel> CurrentTransferPermission
        {
            get
            {
                return _currentTransferPermission;
            }
            set
            {
                if (!Equals(_currentTransferPermission, value))
                {
                    _currentTransferPermission = value;
                    OnPropertyChanged("CurrentTransferPermission");
                }
            }
        }
        /// <summary>
        /// Plays the same role as CurrentTransferPermission, but for the browse list.
        /// </summary>
        public ViewModelItem<eAccessLevel> CurrentBrowsePermission
        {
            get
            {
                return _currentBrowsePermission;
            }
            set
            {
                if (!Equals(_currentBrowsePermission, value))
                {
                    _currentBrowsePermission = value;
                    OnPropertyChanged("CurrentBrowsePermission");
                }
            }
        }

        public NetDeviceManagePermissions(AuthDevice selectedDevice)
        {
            // The lists and selections are assigned after InitializeComponent. Because the setters
            // raise change notifications, bindings declared in the XAML pick up the new values.
            InitializeComponent();
            TransferPermissions = new ObservableCollection<ViewModelItem<eAccessLevel>>();
            // The order of addition sets the display order: trusted, blocked, then request. The
            // labels come from localization by numeric id, and both lists use the same ids.
            TransferPermissions.Add(new ViewModelItem<eAccessLevel>(DTLocalization.GetString(6502), TRUSTED_VALUE));
            TransferPermissions.Add(new ViewModelItem<eAccessLevel>(DTLocalization.GetString(6252), BLOCKED_VALUE));
            TransferPermissions.Add(new ViewModelItem<eAccessLevel>(DTLocalization.GetString(6503), REQUEST_VALUE));

            BrowsePermissions = new ObservableCollection<ViewModelItem<eAccessLevel>>();
            BrowsePermissions.Add(new ViewModelItem<eAccessLevel>(DTLocalization.GetString(6502), TRUSTED_VALUE));
            BrowsePermissions.Add(new ViewModelItem<eAccessLevel>(DTLocalization.GetString(6252), BLOCKED_VALUE));
            BrowsePermissions.Add(new ViewModelItem<eAccessLevel>(DTLocalization.GetString(6503), REQUEST_VALUE));

            // FirstOrDefault matches on the enum value. For example, a device whose
            // TransferAccessLevel is eAccessDenied gets the second item. A level outside the three
            // constants yields null, which leaves nothing selected.
            CurrentTransferPermission = TransferPermissions.FirstOrDefault(item => item.Value == selectedDevice.TransferAccessLevel);
            CurrentBrowsePermission = BrowsePermissions.FirstOrDefault(item => item.Value == selectedDevice.BrowseAccessLevel);
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the modal window and makes ShowDialog return true.
            DialogResult = true;
        }
    }
}
