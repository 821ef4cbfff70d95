using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using DotNetCommon.License;
using DTAgent.App;
using ElriNex;
using EngineLib;
using Hardcodet.Wpf.TaskbarNotification;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils;
using JalraLia.NET.Common.Utils.Clases;
using JalraLia.NET.Common.View.SecondaryWindows.DTMessageBox;
using Microsoft.Win32;
using ObneVik.View.SecondaryWindows;

namespace DTAgent.ViewModels
{
    /// <summary>
    /// The tray agent's model: mounts through the engine (menus, command line, automount), the
    /// recently used images of the engine's catalog for the menu, the licence and offer checks,
    /// and the balloons: a local backup task's end (click: its log) and an offer (click: the
    /// offer window).
    /// </summary>
    public class MainWindowViewModel : NotifyPropertyChangedObject, IDSBackupManagerEvents
    {
        /// <summary>
        /// An image of the menu's list; choosing it mounts it.
        /// </summary>
        public class ICItem
        {
            public ICItem(string path, MainWindowViewModel model)
            {
                Path = path;
                MountCommand = new RelayCommand(() => model.Mount(path));
            }

            public string Path { get; }
            public string Name => System.IO.Path.GetFileName(Path);
            public RelayCommand MountCommand { get; }
        }

        public event EventHandler<OnShowBalloonEventArgs> OnShowBalloon;
        public event EventHandler<OnShowBalloonEventArgs> OnUnsubscribeBalloon;

        private List<ICItem> _icList = new List<ICItem>();
        private string _logTaskGuid;
        private string _logTaskName;
        private THTMLOffer _offer;

        public MainWindowViewModel()
        {
            MountCommand = new RelayCommand(() => MountChosen(Mount));
            MountAsCryptedCommand = new RelayCommand(() => MountChosen(MountAsCrypted));
            CloseCommand = new RelayCommand(Close);

            // The backup events come from the service, and again from a service connected anew.
            TrayBaseApp.dsBusService.BackupManager.AddEventHandler(this);
            TrayBaseApp.onServiceStoppedEvent += () => TrayBaseApp.dsBusService.BackupManager.AddEventHandler(this);
        }

        public RelayCommand MountCommand { get; }
        public RelayCommand MountAsCryptedCommand { get; }
        public RelayCommand CloseCommand { get; }

        public List<ICItem> ICList
        {
            get { return _icList; }
            set
            {
                _icList = value;
                OnPropertyChanged("ICList");
            }
        }

        #region Mount

        public bool Mount(string path)
        {
            return MountImage(path, false);
        }

        public bool MountAsCrypted(string path)
        {
            return MountImage(path, true);
        }

        /// <summary>
        /// Mounts again the images the engine keeps for automount, as at the user's logon.
        /// </summary>
        public void Automount()
        {
            TrayBaseApp.daemonEngine.GetDeviceManager().Automount();
        }

        /// <summary>
        /// A failed mount is told to the user and gives false.
        /// </summary>
        private bool MountImage(string path, bool crypted)
        {
            try
            {
                TrayBaseApp.daemonEngine.GetDeviceManager().MountImage(path, crypted ? 1 : 0);
                return true;
            }
            catch (COMException)
            {
                TrayBaseApp.bTrayIsLocked = true;
                DTMessageBox.Show(DTLocalization.GetString(64003) + "\n" + path, "DAEMON Tools Ultra", MessageBoxButton.OK, MessageBoxImage.Error);
                TrayBaseApp.bTrayIsLocked = false;
                return false;
            }
        }

        private void MountChosen(Func<string, bool> mount)
        {
            var dialog = new OpenFileDialog();
            TrayBaseApp.bTrayIsLocked = true;
            bool chosen = dialog.ShowDialog() == true;
            TrayBaseApp.bTrayIsLocked = false;
            if (chosen)
                mount(dialog.FileName);
        }

        /// <summary>
        /// The menu's image list: the recently used images of the engine's image catalog.
        /// </summary>
        public void FillICList()
        {
            IImageLinks links;
            TrayBaseApp.daemonEngine.GetImageCatalog().GetRecentlyUserFolder(out links);

            var list = new List<ICItem>();
            for (int i = 0; i < links.Count; i++)
            {
                IImageLink link;
                links.GetItem(i, out link);
                string fileName;
                link.get_FileName(out fileName);
                list.Add(new ICItem(fileName, this));
            }
            ICList = list;
        }

        #endregion

        #region Licence and offers

        /// <summary>
        /// Shows a balloon when the engine has an offer; its click opens the offer window.
        /// </summary>
        public void CheckOffer()
        {
            if (!TrayBaseApp.m_License.OpenOffersWindow)
                return;

            TrayBaseApp.daemonEngine.GetOffer(out _offer);
            string text = DSUtils.GetStringFromUshortArray(_offer.OfferText);
            if (!string.IsNullOrEmpty(text))
                ShowBalloon(new OnShowBalloonEventArgs(OnShowBalloonEventArgs.BalloonType.Offer, "DAEMON Tools Ultra",
                    DSUtils.GetStringFromUshortArray(_offer.OfferButtonText), BalloonIcon.Info));
        }

        /// <summary>
        /// Another program changed the licence: it is checked again, and the offers after it.
        /// While the start check is under way (its own wizard broadcasts a change) that check
        /// decides; once the licence was refused the agent is ending and nothing runs. The tray
        /// opens no menu during the re-check.
        /// </summary>
        public void UpdateLicense(IntPtr wParam, IntPtr lParam)
        {
            if (TrayBaseApp.m_License == null || !TrayBaseApp.m_License.MayRun)
                return;
            bool wasPending = TrayBaseApp.bLicenseCheckPending;
            TrayBaseApp.bLicenseCheckPending = true;
            if (!TrayBaseApp.m_License.CheckLicense())
            {
                TrayBaseApp.ShutdownSilently();
                return;
            }
            TrayBaseApp.bLicenseCheckPending = wasPending;
            TrayBaseApp.PostMessage(new System.Windows.Interop.WindowInteropHelper(TrayBaseApp.m_MainWnd).Handle,
                TrayBaseApp.LicenseChangedNotification, 0, 0);
        }

        public void OnOfferExistsBalloonClicked(object sender, RoutedEventArgs e)
        {
            UnsubscribeBalloons();
            TrayBaseApp.bTrayIsLocked = true;
            new LicenseWizard(ref _offer, TrayBaseApp.m_MainWnd).DoModalOfferOnly();
            TrayBaseApp.bTrayIsLocked = false;
        }

        #endregion

        #region Backup balloons

        public void OnTaskAdded(string bsTaskId)
        {
        }

        public void OnTaskRemoved(string bsTaskId)
        {
        }

        /// <summary>
        /// A local backup task's end is shown in a balloon: finished, or the reason it failed.
        /// </summary>
        public void OnTaskChanged(string bsTaskId, EBackupTaskChangingEvent changeType)
        {
            int textId;
            if (changeType == EBackupTaskChangingEvent.ebcSuccessFinish)
                textId = 6083;
            else if (changeType >= EBackupTaskChangingEvent.ebcFailedCantMount && changeType <= EBackupTaskChangingEvent.ebcFailedInvalidPassword)
                textId = 6085 + (changeType - EBackupTaskChangingEvent.ebcFailedCantMount);
            else
                return;

            ThreadHelper.ExecuteInMainDispatcher(() =>
            {
                TBackupTaskParameters task;
                try
                {
                    TrayBaseApp.dsBusService.BackupManager.GetTaskParametersByGuid(bsTaskId, out task);
                }
                catch (COMException)
                {
                    return;
                }

                _logTaskGuid = bsTaskId;
                _logTaskName = task.bsName;
                ShowBalloon(new OnShowBalloonEventArgs(OnShowBalloonEventArgs.BalloonType.Log, task.bsName, DTLocalization.GetString(textId),
                    textId == 6083 ? BalloonIcon.Info : BalloonIcon.Error));
            }, false);
        }

        public void OnLogBalloonClicked(object sender, RoutedEventArgs e)
        {
            UnsubscribeBalloons();
            TrayBaseApp.bTrayIsLocked = true;
            BackupLogsDialog.ShowDialogForTask(_logTaskGuid, _logTaskName);
            TrayBaseApp.bTrayIsLocked = false;
        }

        #endregion

        /// <summary>
        /// A balloon takes the place of the one before, whose click handler is dropped.
        /// </summary>
        private void ShowBalloon(OnShowBalloonEventArgs args)
        {
            UnsubscribeBalloons();
            OnShowBalloon?.Invoke(this, args);
        }

        private void UnsubscribeBalloons()
        {
            foreach (OnShowBalloonEventArgs.BalloonType type in Enum.GetValues(typeof(OnShowBalloonEventArgs.BalloonType)))
                OnUnsubscribeBalloon?.Invoke(this, new OnShowBalloonEventArgs(type, null, null, BalloonIcon.None));
        }

        /// <summary>
        /// Closing goes through the window's Closing guard.
        /// </summary>
        public void Close()
        {
            TrayBaseApp.m_MainWnd.Close();
        }

        /// <summary>
        /// The guard let the agent close: it stops, without asking again while its windows close.
        /// </summary>
        public void OnClosing()
        {
            TrayBaseApp.bSilentClose = true;
            Application.Current.Shutdown();
        }
    }
}
