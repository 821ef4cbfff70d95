/*
 * Shows local and network backup tasks as one sortable list, with commands to create, edit,
 * remove, start, enable, disable and open them. Local tasks are read and driven through the bus
 * service's backup manager by GUID. Network tasks go through the network device manager and are
 * matched by source device id, task id and destination device id. Service callbacks add, remove
 * and update items in rootItem.ListChildren on the main dispatcher. OnShow refreshes the list and
 * subscribes to task events; OnHide and Dispose unsubscribe, and Dispose also drops the service
 * handler the constructor registers. Most service COMException failures are reported as a stopped
 * service.
 */
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils.Clases;
using JalraLia.NET.Common.Utils;
using JalraLia.NET.Common.View.SecondaryWindows.DTMessageBox;
using JalraLia.NET.Common.View.SecondaryWindows.WaitDialog;
using ElriNex;
using DotNetCommon.App;
using DotNetCommon.Utils.FileTransfer;
using ObneVik.MainWindow;
using ObneVik.View.ImageCatalog;
using ObneVik.View.SecondaryWindows;
using ObneVik.ViewModel.ImageCatalog.Base;
using ObneVik.ViewModel.ImageCatalog.Items.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Threading;
using DotNetCommon.Utils;

namespace ObneVik.ViewModel.ImageCatalog.Items
{
    public class BackupListViewModel : ListViewModel, IDSBackupManagerEvents, IFileTransferBackupTaskManagingEvents, IFileTransferBackupTaskExecutionEvents, IFileTransferServiceEventsHandler, IDisposable
    {
        #region Fields
        
        /// <summary>
        /// Section key passed to settings.SetString by Sort, together with the persisted sort
        /// string.
        /// </summary>
        protected override string RegistrySaveKey
        {
            get
            {
                return "FilesBackupSortSort";
            }
        }

        private RelayCommand _refreshCommand;
        /// <summary>
        /// Created on first access and always executable. Executing it rebuilds the list through
        /// Refresh.
        /// </summary>
        public ICommand RefreshCommand
        {
            get
            {
                if (_refreshCommand == null)
                {
                    _refreshCommand = new RelayCommand(
                        () =>
                        {
                            Refresh();
                        },
                        () => true);
                }

                return _refreshCommand;
            }
        }

        private RelayCommand _newTask;
        /// <summary>
        /// Enabled only while nothing is selected, so the wizard always opens for a new task rather
        /// than for an existing one.
        /// </summary>
        public ICommand NewTaskCommand
        {
            get
            {
                return _newTask ?? (_newTask = new RelayCommand(NewTask, NewTaskCanExecute));
            }
        }

        /// <summary>
        /// Opens the backup wizard through the main window's home host. It passes the current task
        /// list and null as the task to edit, which puts the wizard in creation mode.
        /// </summary>
        private void NewTask()
        {
            (DTLiteUltraBaseApp.m_MainWnd.DataContext as MainWindowViewModel).HomeHost.Model.CreateBackupWizard(rootItem.ListChildren, null);
        }

        private bool NewTaskCanExecute()
        {
            return !SomeItemSelected;
        }

        private RelayCommand _editTask;
        public ICommand EditTaskCommand
        {
            get
            {
                return _editTask ?? (_editTask = new RelayCommand(EditTask, EditTaskCanExecute));
            }
        }

        /// <summary>
        /// Passes the first selected item as the task to edit. EditTaskCanExecute guarantees that
        /// exactly one non-processing backup item is selected.
        /// </summary>
        private void EditTask()
        {
            (DTLiteUltraBaseApp.m_MainWnd.DataContext as MainWindowViewModel).HomeHost.Model.CreateBackupWizard(rootItem.ListChildren, SelectedItems.FirstOrDefault() as BaseBackupItem);
        }

        /// <summary>
        /// True only if all of these hold: the home host is the current content, its work content
        /// is the files backup page, exactly one item is selected, and that item is a backup item
        /// not in the processing state. The null check comes first so the status read cannot run on
        /// a non-backup selection.
        /// </summary>
        private bool EditTaskCanExecute()
        {
            MainWindowViewModel mainVM = MainWindowViewModel.Instance;

            BaseBackupItem selectedItem = SelectedItems.FirstOrDefault() as BaseBackupItem;
            return selectedItem != null &&
                   mainVM.CurrentContent == mainVM.HomeHost.View &&
                   mainVM.HomeHost.Model.WorkContent is FilesBackupUltraPage &&
                   SingleSelected && 
                   selectedItem.TaskCurrentStatus != EBackupTaskStatus.ebtsProcessing;
        }

        private RelayCommand _showLogsForTask;
        public ICommand ShowLogsForTaskCommand
        {
            get
            {
                return _showLogsForTask ?? (_showLogsForTask = new RelayCommand(ShowLogsForTask, ShowLogsForTaskCanExecute));
            }
        }

        /// <summary>
        /// Expects exactly one selected item; the cast at index 0 relies on
        /// ShowLogsForTaskCanExecute. A local task opens the log dialog by its GUID. A network task
        /// pulls the raw log text from the network device manager, parses it with the task name and
        /// the connected device's name, and shows the parsed entries. A selection of neither kind
        /// does nothing.
        /// </summary>
        private void ShowLogsForTask()
        {
            BaseBackupItem selectedItem = (BaseBackupItem)SelectedItems[0];
            var localTask = selectedItem as BackupItem;
            if (localTask != null)
            {
                BackupLogsDialog.ShowDialogForTask(localTask.GUID, localTask.Name);
            }
            else
            {
                var networkTask = selectedItem as NetworkBackupItem;
                if (networkTask != null)
                {
                    // Stays empty when the service call fails. The parser and dialog still run, on
                    // whatever the parser makes of an empty string.
                    string rawLogs = "";
                    try
                    {
                        rawLogs = BaseDSServiceApp.networkDeviceManager.GetBackupTaskLog(networkTask.BaseInfo);
                    }
                    catch (COMException e)
                    {
                        BaseDSServiceApp.OnServiceStopped();
                    }

                    // The connected device's info is a serialized map; its "name" entry labels the
                    // parsed log entries.
                    SerializableMap deviceInfoMap = new SerializableMap();
                    deviceInfoMap.LoadMap(networkTask.BackupTaskParameters.bsConnDeviceInfo);
                    string deviceName;
                    deviceInfoMap.GetValue("name", out deviceName);
                    List<DotNetCommon.ViewModel.Base.BackupLogItem> logItems = FileTransferUtils.ParseBackupTaskLogs(rawLogs, networkTask.BackupTaskParameters.bsName, deviceName);

                    BackupLogsDialog.ShowDialogForItems(networkTask.BackupTaskParameters.bsName, logItems);
                }
            }
        }

        /// <summary>
        /// A single network task always qualifies. A single local task qualifies only when the
        /// shared backup log file exists. That check is the same for every local task and is not
        /// specific to the selected one.
        /// </summary>
        private bool ShowLogsForTaskCanExecute()
        {
            if (SingleSelected)
            {
                if (SelectedItems[0] is NetworkBackupItem)
                {
                    return true;
                }

                return File.Exists(BackupUtils.GetLogFilePath());
            }

            return false;
        }

        /// <summary>
        /// Same rule as the command's CanExecute, exposed for binding; it is recomputed on each
        /// read.
        /// </summary>
        public bool IsCanShowLogs
        {
            get
            {
                return ShowLogsForTaskCanExecute();
            }
        }

        private RelayCommand _removeTask;
        public ICommand RemoveTaskCommand
        {
            get
            {
                return _removeTask ?? (_removeTask = new RelayCommand(RemoveTask, RemoveTaskCanExecute));
            }
        }

        /// <summary>
        /// Removes every selected task. Local tasks are removed one at a time by GUID; network
        /// tasks are collected and sent as one batch request. If the removal confirmation
        /// preference is on, a Yes/No prompt runs first, and any answer other than Yes cancels
        /// everything.
        /// </summary>
        private void RemoveTask()
        {
            // Only picks which confirmation text to show; the scan stops at the first task in the
            // processing state.
            bool hasProcessingItem = false;
            foreach (ItemModel item in SelectedItems)
            {
                BaseBackupItem backupItem = item as BaseBackupItem;

                if (backupItem != null)
                {
                    if (backupItem.TaskCurrentStatus == EBackupTaskStatus.ebtsProcessing)
                    {
                        hasProcessingItem = true;
                        break;
                    }
                }
            }


            bool remove = true;
            if (DotNetCommon.BaseApp.UserPreferencesManager.ConfirmRemoveBackupTasks)
            {
                if (DTMessageBox.Show(DTLiteUltraBaseApp.m_MainWnd, DTLocalization.GetString(hasProcessingItem ? 6112 : 6106), MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                {
                    remove = false;
                }
            }
            if (!remove)
            {
                return;
            }

            List<NetworkBackupItem> networkBackupItems = new List<NetworkBackupItem>();

            // Every selected network task is added to the batch.
            foreach (ItemModel item in SelectedItems)
            {
                NetworkBackupItem networkTask = item as NetworkBackupItem;
                if (networkTask != null)
                {
                    networkBackupItems.Add(networkTask);
                }
                else
                {
                    BackupItem localTask = item as BackupItem;
                    if (localTask != null)
                    {
                        try
                        {
                            BaseDSServiceApp.dsBusService.BackupManager.RemoveTask(localTask.GUID, null);
                        }
                        catch (COMException e)
                        {
                            BaseDSServiceApp.OnServiceStopped();

                            // A local removal failure ends the method, so later local items and
                            // the whole network batch are not sent.
                            return;
                        }
                    }
                }
            }

            if (networkBackupItems.Count > 0)
            {
                // Batch layout: an outer map with "count" plus keys "0" to "n-1". Each of those
                // keys holds a serialized inner map with id, destDevId and sourceDevId. Example:
                // two network tasks give count "2", key "0" for the first and key "1" for the
                // second.
                TBackupBaseTasks baseTasks = new TBackupBaseTasks();
                SerializableMap serTasks = new SerializableMap();
                serTasks.AddPair("count", networkBackupItems.Count.ToString());

                for (int i = 0; i < networkBackupItems.Count; i++)
                {
                    SerializableMap backupTasksItem = new SerializableMap();
                    backupTasksItem.AddPair("id", networkBackupItems[i].TaskId);
                    backupTasksItem.AddPair("destDevId", networkBackupItems[i].DestDevId);
                    backupTasksItem.AddPair("sourceDevId", networkBackupItems[i].SourceDevId);

                    string itemStr;
                    backupTasksItem.SaveMap(out itemStr);

                    serTasks.AddPair(i.ToString(), itemStr);
                }

                string serializedTasks;
                serTasks.SaveMap(out serializedTasks);

                baseTasks.bsTasks = serializedTasks;

                // A failure here is reported as a stopped service. The outcome of a successful
                // request arrives later through OnBackupTasksRemoveFinished.
                try
                {
                    BaseDSServiceApp.networkDeviceManager.RemoveBackupTasks(baseTasks);
                }
                catch (COMException e)
                {
                    BaseDSServiceApp.OnServiceStopped();
                }
            }
        }

        /// <summary>
        /// Any non-empty selection can be removed, whatever the task states.
        /// </summary>
        private bool RemoveTaskCanExecute()
        {
            return SelectedItems.Count > 0;
        }

        private RelayCommand _startTask;
        public ICommand StartTaskCommand
        {
            get
            {
                return _startTask ?? (_startTask = new RelayCommand(StartTask, StartTaskCanExecute));
            }
        }

        /// <summary>
        /// After the optional confirmation, starts each selected task whose status is Waiting or
        /// Idle. Local tasks start by GUID through the backup manager; network tasks start through
        /// StartBackupTaskNow with their base info. Tasks in other states are skipped without
        /// notice. The first COM failure reports a stopped service and leaves the remaining tasks
        /// unstarted.
        /// </summary>
        private void StartTask()
        {
            bool start = true;
            if (DotNetCommon.BaseApp.UserPreferencesManager.ConfirmStartBackupTasks)
            {
                if (DTMessageBox.Show(DTLiteUltraBaseApp.m_MainWnd, DTLocalization.GetString(6116), MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                {
                    start = false;
                }
            }
            if (!start)
            {
                return;
            }


            foreach (ItemModel item in SelectedItems)
            {
                BaseBackupItem backupItem = item as BaseBackupItem;

                if (backupItem != null)
                {
                    if (backupItem.TaskCurrentStatus == EBackupTaskStatus.ebtsWaiting || backupItem.TaskCurrentStatus == EBackupTaskStatus.ebtsIdle)
                    {
                        BackupItem localTask = backupItem as BackupItem;
                        if (localTask != null)
                        {
                            try
                            {
                                BaseDSServiceApp.dsBusService.BackupManager.StartTask(localTask.GUID, null);
                            }
                            catch (COMException e)
                            {
                                BaseDSServiceApp.OnServiceStopped();

                                return;
                            }
                        }
                        else
                        {
                            NetworkBackupItem networkTask = backupItem as NetworkBackupItem;
                            if (networkTask != null)
                            {
                                try
                                {
                                    BaseDSServiceApp.networkDeviceManager.StartBackupTaskNow(networkTask.BaseInfo);
                                }
                                catch (COMException e)
                                {
                                    BaseDSServiceApp.OnServiceStopped();

                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True as soon as one selected item is Waiting or Idle. The null-conditional reads make
        /// non-backup items compare as null, so they never match.
        /// </summary>
        private bool StartTaskCanExecute()
        {
            if (SelectedItems.Count == 0)
            {
                return false;
            }

            foreach (ItemModel item in SelectedItems)
            {
                BaseBackupItem backupItem = item as BaseBackupItem;

                if (backupItem?.TaskCurrentStatus == EBackupTaskStatus.ebtsWaiting || backupItem?.TaskCurrentStatus == EBackupTaskStatus.ebtsIdle)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Bindable form of StartTaskCanExecute, evaluated on each read.
        /// </summary>
        public bool IsCanStart
        {
            get
            {
                return StartTaskCanExecute();
            }
        }

        private RelayCommand _enableTask;
        public ICommand EnableTaskCommand
        {
            get
            {
                return _enableTask ?? (_enableTask = new RelayCommand(EnableTask, EnableTaskCanExecute));
            }
        }

        /// <summary>
        /// Enabling applies only to local tasks in the Stopped state; network tasks and local tasks
        /// in other states are passed over. A COM failure stops the loop.
        /// </summary>
        private void EnableTask()
        {
            bool enable = true;
            if (DotNetCommon.BaseApp.UserPreferencesManager.ConfirmEnableBackupTasks)
            {
                if (DTMessageBox.Show(DTLiteUltraBaseApp.m_MainWnd, DTLocalization.GetString(6108), MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                {
                    enable = false;
                }
            }
            if (!enable)
            {
                return;
            }

            foreach (ItemModel item in SelectedItems)
            {
                BackupItem localTask = item as BackupItem;
                if (localTask != null)
                {
                    if (localTask.TaskCurrentStatus == EBackupTaskStatus.ebtsStopped)
                    {
                        try
                        {
                            BaseDSServiceApp.dsBusService.BackupManager.EnableTask(localTask.GUID, null);
                        }
                        catch (COMException e)
                        {
                            BaseDSServiceApp.OnServiceStopped();

                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans in selection order and returns at the first decisive item: false on a network
        /// task, true on a stopped task. With no such item, or an empty selection, the result is
        /// false.
        /// </summary>
        private bool EnableTaskCanExecute()
        {
            if (SelectedItems.Count == 0)
            {
                return false;
            }

            foreach (ItemModel item in SelectedItems)
            {
                if (item is NetworkBackupItem)
                {
                    return false;
                }

                BaseBackupItem backupItem = item as BaseBackupItem;

                if (backupItem?.TaskCurrentStatus == EBackupTaskStatus.ebtsStopped)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Bindable form of EnableTaskCanExecute.
        /// </summary>
        public bool IsCanEnable
        {
            get
            {
                return EnableTaskCanExecute();
            }
        }

        private RelayCommand _disableTask;
        public ICommand DisableTaskCommand
        {
            get
            {
                return _disableTask ?? (_disableTask = new RelayCommand(DisableTask, DisableTaskCanExecute));
            }
        }

        /// <summary>
        /// The confirmation is governed by the ConfirmEnableBackupTasks preference, the same one
        /// EnableTask uses. Network tasks are skipped. Every local task whose status is not Idle
        /// gets a DisableTask call, including tasks already Stopped.
        /// </summary>
        private void DisableTask()
        {
            bool disable = true;
            if (DotNetCommon.BaseApp.UserPreferencesManager.ConfirmEnableBackupTasks)
            {
                if (DTMessageBox.Show(DTLiteUltraBaseApp.m_MainWnd, DTLocalization.GetString(6107), MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                {
                    disable = false;
                }
            }
            if (!disable)
            {
                return;
            }

            foreach (ItemModel item in SelectedItems)
            {
                NetworkBackupItem networkTask = item as NetworkBackupItem;
                if (networkTask != null)
                {
                    continue;
                }

                BackupItem localTask = item as BackupItem;
                if (localTask != null)
                {
                    if (localTask.TaskCurrentStatus != EBackupTaskStatus.ebtsIdle)
                    {
                        try
                        {
                            BaseDSServiceApp.dsBusService.BackupManager.DisableTask(localTask.GUID, null);
                        }
                        catch (COMException e)
                        {
                            BaseDSServiceApp.OnServiceStopped();

                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false on reaching a network task. Otherwise it counts selected backup items that
        /// are neither Stopped nor Idle. Example: one Waiting local task gives a count of 1, so
        /// true; only Idle and Stopped tasks give 0, so false.
        /// </summary>
        private bool DisableTaskCanExecute()
        {
            if (SelectedItems.Count == 0)
            {
                return false;
            }

            int enableTaskCount = 0;
            foreach (ItemModel item in SelectedItems)
            {
                if (item is NetworkBackupItem)
                {
                    return false;
                }
                BaseBackupItem localTask = item as BaseBackupItem;
                if (localTask != null)
                {
                    if (localTask?.TaskCurrentStatus != EBackupTaskStatus.ebtsStopped)
                    {
                        if (localTask?.TaskCurrentStatus != EBackupTaskStatus.ebtsIdle)
                        {
                            enableTaskCount++;
                        }
                    }
                }
            }

            return enableTaskCount > 0;
        }

        /// <summary>
        /// Bindable form of DisableTaskCanExecute.
        /// </summary>
        public bool IsCanDisable
        {
            get
            {
                return DisableTaskCanExecute();
            }
        }

        private RelayCommand _openSource;
        public ICommand OpenSourceCommand
        {
            get
            {
                return _openSource ?? (_openSource = new RelayCommand(OpenSource, OpenSourceCanExecute));
            }
        }

        /// <summary>
        /// Hands the first non-null source path to the shell. If no such path exists, null reaches
        /// Process.Start, which throws. That exception, like any other from the launch, ends in the
        /// same error message box.
        /// </summary>
        private void OpenSource()
        {
            BackupItem backupItem = SelectedItems.FirstOrDefault() as BackupItem;
            if (backupItem != null)
            {
                try
                {
                    Process.Start(backupItem.SourceList.FirstOrDefault(i => i != null));
                }
                catch (Exception ex)
                {
                    DTMessageBox.Show(
                        DTLiteUltraBaseApp.m_MainWnd,
                        DTLocalization.GetString(ELocalizableStrings.BackupOpenSourcePathError),
                        MessageBoxButton.OK,
                        MessageBoxImage.Exclamation);
                }
            }
        }

        /// <summary>
        /// Needs exactly one selected item, and the first selected item must not be a network task.
        /// </summary>
        private bool OpenSourceCanExecute()
        {
            if (SelectedItems.FirstOrDefault() is NetworkBackupItem)
            {
                return false;
            }

            return SingleSelected;
        }

        private RelayCommand _openDestination;
        public ICommand OpenDestinationCommand
        {
            get
            {
                return _openDestination ?? (_openDestination = new RelayCommand(OpenDestination, OpenDestinationCanExecute));
            }
        }

        /// <summary>
        /// Hands the task's destination path to the shell. On failure it shows the same localized
        /// error string that OpenSource uses.
        /// </summary>
        private void OpenDestination()
        {
            BaseBackupItem backupItem = SelectedItems.FirstOrDefault() as BaseBackupItem;
            if (backupItem != null)
            {
                try
                {
                    Process.Start(backupItem.DestinationPath);
                }
                catch (Exception ex)
                {
                    DTMessageBox.Show(
                        DTLiteUltraBaseApp.m_MainWnd,
                        DTLocalization.GetString(ELocalizableStrings.BackupOpenSourcePathError),
                        MessageBoxButton.OK,
                        MessageBoxImage.Exclamation);
                }
            }
        }

        /// <summary>
        /// Single selection only. Destinations ending in ".tc" or ".vhd" are excluded from opening
        /// as a folder; the EndsWith comparison is case-sensitive.
        /// </summary>
        private bool OpenDestinationCanExecute()
        {
            if (!SingleSelected)
            {
                return false;
            }

            BaseBackupItem backupItem = SelectedItems.FirstOrDefault() as BaseBackupItem;
            return backupItem != null && !(backupItem.DestinationPath.EndsWith(".tc") || backupItem.DestinationPath.EndsWith(".vhd"));
        }

        private RelayCommand _removeAllTasks;
        public ICommand RemoveAllTasksCommand
        {
            get
            {
                return _removeAllTasks ?? (_removeAllTasks = new RelayCommand(RemoveAllTasks, RemoveAllTasksCanExecute));
            }
        }

        /// <summary>
        /// After the optional confirmation, removes all local tasks with RemoveAll. It then asks
        /// the network device manager for its current task list, rather than using the list shown
        /// here, and sends every task in one removal batch. A failure in RemoveAll or in fetching
        /// the network list is caught by the outer handler, so no batch is sent. With no network
        /// tasks, a batch with count "0" is still sent.
        /// </summary>
        private void RemoveAllTasks()
        {
            bool remove = true;
            if (DotNetCommon.BaseApp.UserPreferencesManager.ConfirmRemoveBackupTasks)
            {
                if (DTMessageBox.Show(DTLiteUltraBaseApp.m_MainWnd, DTLocalization.GetString(6106), MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                {
                    remove = false;
                }
            }
            if (!remove)
            {
                return;
            }

            try
            {
                BaseDSServiceApp.dsBusService.BackupManager.RemoveAll(null);

                List<TBackupTaskInfo> networkTasks = FileTransferUtils.ParseBackupTasks(BaseDSServiceApp.networkDeviceManager.GetBackupTasks());

                TBackupBaseTasks baseTasks = new TBackupBaseTasks();
                SerializableMap serTasks = new SerializableMap();
                serTasks.AddPair("count", networkTasks.Count.ToString());

                for (int i = 0; i < networkTasks.Count; i++)
                {
                    SerializableMap backupTasksItem = new SerializableMap();
                    backupTasksItem.AddPair("id", networkTasks[i].baseInfo.bsId);
                    backupTasksItem.AddPair("destDevId", networkTasks[i].baseInfo.bsDestDevId);
                    backupTasksItem.AddPair("sourceDevId", networkTasks[i].baseInfo.bsSourceDevId);

                    string itemStr;
                    backupTasksItem.SaveMap(out itemStr);

                    serTasks.AddPair(i.ToString(), itemStr);
                }

                string serializedTasks;
                serTasks.SaveMap(out serializedTasks);

                baseTasks.bsTasks = serializedTasks;

                // A failure of the network batch is reported as a stopped service, but the local
                // removal has already happened by then.
                try
                {
                    BaseDSServiceApp.networkDeviceManager.RemoveBackupTasks(baseTasks);
                }
                catch (COMException e)
                {
                    BaseDSServiceApp.OnServiceStopped();
                }
            }
            catch (COMException e)
            {
                BaseDSServiceApp.OnServiceStopped();
            }
        }

        /// <summary>
        /// Enabled whenever the list shows any task, local or network.
        /// </summary>
        private bool RemoveAllTasksCanExecute()
        {
            return rootItem.ListChildren.Count > 0;
        }

        private RelayCommand _enableAllTasks;
        public ICommand EnableAllTasksCommand
        {
            get
            {
                return _enableAllTasks ?? (_enableAllTasks = new RelayCommand(EnableAllTasks, EnableAllTasksCanExecute));
            }
        }

        /// <summary>
        /// Calls EnableAll on the local backup manager only; network tasks are not touched.
        /// </summary>
        private void EnableAllTasks()
        {
            bool enable = true;
            if (DotNetCommon.BaseApp.UserPreferencesManager.ConfirmEnableBackupTasks)
            {
                if (DTMessageBox.Show(DTLiteUltraBaseApp.m_MainWnd, DTLocalization.GetString(6108), MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                {
                    enable = false;
                }
            }
            if (!enable)
            {
                return;
            }

            try
            {
                BaseDSServiceApp.dsBusService.BackupManager.EnableAll(null);
            }
            catch (COMException e)
            {
                BaseDSServiceApp.OnServiceStopped();
            }
        }

        /// <summary>
        /// Same condition as RemoveAllTasksCanExecute: any task in the list.
        /// </summary>
        private bool EnableAllTasksCanExecute()
        {
            return rootItem.ListChildren.Count > 0;
        }

        private RelayCommand _disableAllTasks;
        public ICommand DisableAllTasksCommand
        {
            get
            {
                return _disableAllTasks ?? (_disableAllTasks = new RelayCommand(DisableAllTasks, DisableAllTasksCanExecute));
            }
        }

        /// <summary>
        /// Calls DisableAll on the local backup manager only. The prompt uses the
        /// ConfirmEnableBackupTasks preference.
        /// </summary>
        private void DisableAllTasks()
        {
            bool disable = true;
            if (DotNetCommon.BaseApp.UserPreferencesManager.ConfirmEnableBackupTasks)
            {
                if (DTMessageBox.Show(DTLiteUltraBaseApp.m_MainWnd, DTLocalization.GetString(6107), MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                {
                    disable = false;
                }
            }
            if (!disable)
            {
                return;
            }

            try
            {
                BaseDSServiceApp.dsBusService.BackupManager.DisableAll(null);
            }
            catch (COMException e)
            {
                BaseDSServiceApp.OnServiceStopped();
            }
        }

        private bool DisableAllTasksCanExecute()
        {
            return rootItem.ListChildren.Count > 0;
        }

        /// <summary>
        /// Root item that is not itself shown; its ListChildren holds every task item, local and
        /// network. ItemsModel returns it, ParentItemsModel defaults to it, and every service
        /// callback edits its ListChildren.
        /// </summary>
        public BackupItem rootItem;

        private JalraLia.NET.Common.Localization.Localizable _nameShort;
        /// <summary>
        /// Localized short label; its own change notifications are re-raised as NameShort in the
        /// constructor.
        /// </summary>
        public JalraLia.NET.Common.Localization.Localizable NameShort
        {
            get { return _nameShort; }
        }

        /// <summary>
        /// True while the task list is empty. The constructor raises its notification on every
        /// change to rootItem.ListChildren.
        /// </summary>
        public bool IsEmptyDataShown
        {
            get
            {
                return ItemsModel.ListChildren.Count == 0;
            }
        }

        public int MyProperty { get; set; }

        private string _emptyBackupListText;
        /// <summary>
        /// Text shown for an empty list, chosen by UpdateEmptyBackupsText from the service status.
        /// Setting an equal value raises no notification.
        /// </summary>
        public string EmptyBackupListText
        {
            get { return _emptyBackupListText; }
            set
            {
                if (_emptyBackupListText == value)
                {
                    return;
                }

                _emptyBackupListText = value;
                OnPropertyChanged("EmptyBackupListText");
            }
        }

        /// <summary>
        /// Exposes the root as the model whose children the list displays.
        /// </summary>
        public override ItemModel ItemsModel
        {
            get { return rootItem; }
        }

        BackupItem parentItemsModel;
        /// <summary>
        /// Falls back to rootItem while unset. The setter stores the value cast to BackupItem, so
        /// any other item type is stored as null, and the next read turns that back into rootItem.
        /// </summary>
        public override ItemModel ParentItemsModel
        {
            get
            {
                if (parentItemsModel == null)
                {
                    parentItemsModel = rootItem;
                }

                return parentItemsModel;
            }
            set
            {
                if (parentItemsModel == value)
                {
                    return;
                }

                parentItemsModel = value as BackupItem;
                OnPropertyChanged("ParentItemsModel");
            }
        }

        /// <summary>
        /// Reads always return false; setting only raises the notification, and the value is
        /// discarded.
        /// </summary>
        public override bool IsExpanded
        {
            get
            {
                return false;
            }
            set
            {
                OnPropertyChanged("IsExpanded");
            }
        }
        
        private ObservableCollection<ItemModel> _children;
        /// <summary>
        /// Created empty in the constructor; no member here adds to it.
        /// </summary>
        public override ObservableCollection<ItemModel> Children
        {
            get { return _children; }
        }

        #region SelectedItems

        private ObservableCollection<BackupItem> _selectedItems;

        #endregion //SelectedItems

        #endregion //Fields

        #region Constructors

        /// <summary>
        /// Builds the hidden root and wires notifications from the root, theme, list and label to
        /// this view model. It then registers as the file transfer service handler and sets the
        /// empty-list text from the current service status. A COM failure there is swallowed and
        /// leaves EmptyBackupListText unset until a service state or language change.
        /// </summary>
        public BackupListViewModel()
        {
            _children = new ObservableCollection<ItemModel>();


            rootItem = new BackupItem();
            rootItem.NameTranslationID = ELocalizableStrings.BackupsCatalog;
            rootItem.IsRoot = true;
            rootItem.IsTreeItem = true;
            rootItem.Parent = null;
            rootItem.itemType = ItemType.Backup;

            // Re-raises each root property change under the same name, so bindings to members that
            // read the root, such as Name, update.
            rootItem.PropertyChanged += (object sender,PropertyChangedEventArgs args)  =>
            {
                OnPropertyChanged(args.PropertyName);
            };

            // The icon is looked up once; a theme change only makes bindings read Icon again.
            Icon = Application.Current.TryFindResource("ICSideBarBackup") as ImageSource;
            ThemeManager.Instance.OnThemeChanged += () =>
            {
                OnPropertyChanged("Icon");
            };

            _selectedItems = new ObservableCollection<BackupItem>();

            rootItem.ListChildren.CollectionChanged += (object s, NotifyCollectionChangedEventArgs e) =>
            {
                OnPropertyChanged("IsEmptyDataShown");
            };

            _nameShort = new JalraLia.NET.Common.Localization.Localizable(ELocalizableStrings.LocalBackups);
            _nameShort.PropertyChanged += (object sender, PropertyChangedEventArgs args) =>
                {
                    OnPropertyChanged("NameShort");
                };

            InitFilteredImageCollection();

            try
            {
                BaseDSServiceApp.dsBusService.FileTransferManager.SetServiceHandler(this);
                UpdateEmptyBackupsText(BaseDSServiceApp.networkDeviceManager.ServiceStatus);
            }
            catch (COMException e)
            {
            }

            // Recomputes the empty-list text in the new language. The explicit notification fires
            // even when the setter skipped its own because the string came out equal.
            JalraLia.NET.Common.Localization.TranslationManager.Instance.LanguageChanged += delegate (object o, EventArgs e)
            {
                try
                {
                    UpdateEmptyBackupsText(BaseDSServiceApp.networkDeviceManager.ServiceStatus);
                    OnPropertyChanged("EmptyBackupListText");
                }
                catch (COMException comEx)
                {
                }
            };
        }

        #endregion //Constructors
        #region Destructors

        /// <summary>
        /// Runs the managed cleanup once and suppresses the finalizer, which then has nothing left
        /// to do.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion //Destructors
        #region Methods

        /// <summary>
        /// The disposed flag makes repeated calls do nothing. On the managed path it unsubscribes
        /// from task events and removes the service handler, ignoring COM failures. On the
        /// finalizer path it only sets the flag and calls no other objects.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                UnSubscribe();
                try
                {
                    BaseDSServiceApp.dsBusService.FileTransferManager.RemoveServiceHandler(this);
                }
                catch (COMException e)
                {
                }
            }

            disposed = true;
        }

        private bool disposed;

        /// <summary>
        /// Runs only if Dispose was never called. It takes the path that touches no service
        /// objects.
        /// </summary>
        ~BackupListViewModel()
        {
            Dispose(false);
        }

        /// <summary>
        /// Refreshes first, then subscribes to local backup manager events and to network task
        /// management and execution events. All three share one try, so a COM failure skips the
        /// subscriptions that follow it.
        /// </summary>
        public override void OnShow()
        {
            base.OnShow();

            Refresh();

            try
            {
                BaseDSServiceApp.dsBusService.BackupManager.AddEventHandler(this);
                FileTransferHelper.Instance.AddBackupManageEventHandler(this);
                FileTransferHelper.Instance.AddBackupExecutionEventHandler(this);
            }
            catch (COMException e)
            {
            }
        }

        /// <summary>
        /// Stops event delivery while hidden. The Refresh in the next OnShow brings the list back
        /// in line with the services.
        /// </summary>
        public override void OnHide()
        {
            base.OnHide();

            UnSubscribe();
        }

        /// <summary>
        /// Undoes the three subscriptions from OnShow in the same order. A failure skips the rest
        /// and is ignored.
        /// </summary>
        private void UnSubscribe()
        {
            try
            {
                BaseDSServiceApp.dsBusService.BackupManager.RemoveEventHandler(this);
                FileTransferHelper.Instance.RemoveBackupManageEventHandler(this);
                FileTransferHelper.Instance.RemoveBackupExecutionEventHandler(this);
            }
            catch (COMException e)
            {
            }
        }

        /// <summary>
        /// Reads every task from both services into new items and hands them, with the current
        /// children, to ReflectionHelper.CompareAndChangeCollections.
        /// </summary>
        public void Refresh()
        {
            var serviceTasks = GetAllBackupServiceTasks();

            ReflectionHelper.CompareAndChangeCollections(rootItem.ListChildren, serviceTasks);
        }

        /// <summary>
        /// Delegates to the root item; notifications reach bindings through the forwarding handler
        /// set in the constructor.
        /// </summary>
        public string Name
        {
            get
            {
                return rootItem.Name;
            }
            set
            {
                rootItem.Name = value;
            }
        }

        /// <summary>
        /// Copies the selection before walking it, clears each item's selected flag, then empties
        /// SelectedItems.
        /// </summary>
        public void DeSelectAll()
        {
            SelectedItems.ToList().ForEach((ItemModel item) =>
            {
                item.IsSelectedInList = false;
            });
            SelectedItems.Clear();
        }

        /// <summary>
        /// Ignores null and marks the item selected. The Contains check keeps the item from being
        /// added twice when it is already selected.
        /// </summary>
        public void SelectItem(BaseBackupItem item)
        {
            if (item != null)
            {
                item.IsSelectedInList = true;
                if (!SelectedItems.Contains(item))
                    SelectedItems.Add(item);
            }
        }

        /// <summary>
        /// Also ends in-place editing of the item before removing it from the selection. Null and
        /// unselected items cause no error.
        /// </summary>
        public void DeselectItem(BaseBackupItem item)
        {
            if (item != null)
            {
                item.IsEditingInList = false;
                item.IsSelectedInList = false;
                if (SelectedItems.Contains(item))
                    SelectedItems.Remove(item);
            }
        }

        /// <summary>
        /// Choosing the current column flips the direction; a new column always starts ascending.
        /// Example: sorting by "Name" while sorted by another column gives ascending, and "Name"
        /// again gives descending. The sort is then persisted as "Name:False", since bool.ToString
        /// yields "True" or "False".
        /// </summary>
        public override void Sort(string sortBy)
        {
            if (CurrentSortBy != sortBy)
                IsAscending = true;
            else
                IsAscending = !IsAscending;

            CurrentSortBy = sortBy;

            ListSortDirection direction = IsAscending ? ListSortDirection.Ascending : ListSortDirection.Descending;
            SortDescription sort = new SortDescription(CurrentSortBy, direction);

            rootItem.ListChildren.Sort(sort);

            string parameters = CurrentSortBy + ":" + IsAscending.ToString();

            DotNetCommon.BaseApp.settings.SetString(RegistrySaveKey, "GuiNamespace", parameters);
        }
        #region IDSBackupManagerEvents

        /// <summary>
        /// Local task added: runs on the main dispatcher and reads the task's parameters by GUID.
        /// If that read fails, the event is dropped. The new item is appended at the end of the
        /// list, outside the current sort order.
        /// </summary>
        public void OnTaskAdded(string bsTaskId)
        {
            ThreadHelper.ExecuteInMainDispatcher(new Action(
                delegate ()
                {
                    TBackupTaskParameters serviceTask;
                    try
                    {
                        BaseDSServiceApp.dsBusService.BackupManager.GetTaskParametersByGuid(bsTaskId, out serviceTask);
                    }
                    catch (COMException e)
                    {
                        return;
                    }

                    BackupItem newItem = new BackupItem(serviceTask);
                    rootItem.ListChildren.Add(newItem);
                }), true);
        }

        /// <summary>
        /// Local task removed: matches only BackupItem entries by GUID, so network items with any
        /// id are never hit. An unknown id changes nothing.
        /// </summary>
        public void OnTaskRemoved(string bsTaskId)
        {
            ThreadHelper.ExecuteInMainDispatcher(new Action(
                delegate ()
                {
                    var itemToDelete = rootItem.ListChildren.FirstOrDefault(t => t is BackupItem && ((BackupItem)t).GUID == bsTaskId);
                    if (itemToDelete != null)
                    {
                        rootItem.ListChildren.Remove(itemToDelete);
                    }
                }), true);
        }

        /// <summary>
        /// Reads fresh parameters, then finds the local item by the GUID the service returns and
        /// updates it in place. If the read fails or the task is not listed, the event is ignored.
        /// </summary>
        public void OnTaskChanged(string bsTaskId, EBackupTaskChangingEvent changeType)
        {
            ThreadHelper.ExecuteInMainDispatcher(new Action(
                delegate ()
                {
                    TBackupTaskParameters serviceTask;
                    try
                    {
                        BaseDSServiceApp.dsBusService.BackupManager.GetTaskParametersByGuid(bsTaskId, out serviceTask);
                    }
                    catch (COMException e)
                    {
                        return;
                    }

                    var changedItem = rootItem.ListChildren.FirstOrDefault(t => t is BackupItem && ((BackupItem)t).GUID == serviceTask.bsGuid);  
                    BackupItem backupItem = changedItem as BackupItem;

                    if (backupItem == null)
                    {
                        return;
                    }

                    backupItem.UpdateParameters(serviceTask);
                }), true);
        }

        /// <summary>
        /// Collects items from both sources, each in its own try. A local failure still lets
        /// network tasks load, and a failure partway keeps the items read so far. Local tasks are
        /// read by index from 0 to TasksCount minus 1; network tasks come from parsing the device
        /// manager's serialized task list.
        /// </summary>
        private List<BaseBackupItem> GetAllBackupServiceTasks()
        {
            var result = new List<BaseBackupItem>();

            try
            {
                int tasksCount = BaseDSServiceApp.dsBusService.BackupManager.TasksCount;
                for (int i = 0; i < tasksCount; i++)
                {
                    TBackupTaskParameters serviceTask;
                    BaseDSServiceApp.dsBusService.BackupManager.GetTaskParameters(i, out serviceTask);

                    BackupItem backupItem = new BackupItem(serviceTask);

                    result.Add(backupItem);

                    rootItem.ListChildren.Add(backupItem);
                }
            }
            catch (COMException e)
            {
                BaseDSServiceApp.OnServiceStopped();
            }


            try
            {
                string rawBackupTasks = BaseDSServiceApp.networkDeviceManager.GetBackupTasks();

                List<TBackupTaskInfo> networkTasks = FileTransferUtils.ParseBackupTasks(rawBackupTasks);

                foreach (TBackupTaskInfo networkTask in networkTasks)
                {
                    var item = new NetworkBackupItem(networkTask);

                    result.Add(item);

                    rootItem.ListChildren.Add(item);
                }
            }
            catch (COMException e)
            {
                BaseDSServiceApp.OnServiceStopped();
            }

            return result;
        }

        #endregion //IDSBackupManagerEvents

        /// <summary>
        /// Network task removed: matched by the triple of source device id, task id and destination
        /// device id, the same key every network callback here uses. No match changes nothing.
        /// </summary>
        public void OnBackupTaskRemoved(TBackupTaskBaseInfo info)
        {
            ThreadHelper.ExecuteInMainDispatcher(new Action(
                delegate ()
                {
                    var itemToDelete = rootItem.ListChildren.FirstOrDefault(t => 
                    {
                        NetworkBackupItem backupItem = t as NetworkBackupItem;
                        if (backupItem != null)
                        {
                            return backupItem.SourceDevId == info.bsSourceDevId &&
                                backupItem.TaskId == info.bsId &&
                                backupItem.DestDevId == info.bsDestDevId;
                        }

                        return false;
                    });
                    if (itemToDelete != null)
                    {
                        rootItem.ListChildren.Remove(itemToDelete);
                    }
                }), false);
        }

        /// <summary>
        /// Network task added: wraps the reported info in a new item and appends it on the main
        /// dispatcher.
        /// </summary>
        public void OnBackupTaskAdded(TBackupTaskInfo info)
        {
            ThreadHelper.ExecuteInMainDispatcher(new Action(
                delegate ()
                {
                    NetworkBackupItem newItem = new NetworkBackupItem(info);
                    rootItem.ListChildren.Add(newItem);
                }), false);
        }

        /// <summary>
        /// Sets the live status of the matching network task. StartTaskCanExecute and
        /// EditTaskCanExecute read this field.
        /// </summary>
        public void OnBackupTaskCurrentStatusUpdated(TBackupTaskBaseInfo info, EBackupTaskStatus status)
        {
            ThreadHelper.ExecuteInMainDispatcher(new Action(
                delegate ()
                {
                    var changedItem = rootItem.ListChildren.FirstOrDefault(t =>
                    {
                        NetworkBackupItem backupItem = t as NetworkBackupItem;
                        if (backupItem != null)
                        {
                            return backupItem.SourceDevId == info.bsSourceDevId &&
                                backupItem.TaskId == info.bsId &&
                                backupItem.DestDevId == info.bsDestDevId;
                        }

                        return false;
                    });
                    if (changedItem == null)
                    {
                        return;
                    }

                    NetworkBackupItem networkItem = changedItem as NetworkBackupItem;
                    if (networkItem == null)
                    {
                        return;
                    }

                    networkItem.TaskCurrentStatus = status;
                }), false);
        }

        /// <summary>
        /// The new thread only queues TryUpdateNetworkBackupItemParams onto the main dispatcher.
        /// The full parameters are queried there instead of being taken from this event's
        /// arguments.
        /// </summary>
        public void OnBackupTaskLastStatusUpdated(TBackupTaskBaseInfo info, EBackupTaskChangingEvent status, int err)
        {
            Thread thread = new Thread(() => 
            {
                TryUpdateNetworkBackupItemParams(info);
            });

            thread.Start();
        }

        /// <summary>
        /// Same refresh path as a last-status update: the task's full parameters are queried again.
        /// </summary>
        public void OnBackupTaskLastBackupTimeUpdated(TBackupTaskBaseInfo info, uint time)
        {
            Thread thread = new Thread(() =>
            {
                TryUpdateNetworkBackupItemParams(info);
            });

            thread.Start();
        }

        /// <summary>
        /// Result of a RemoveBackupTasks batch. A non-zero err shows a localized error with the
        /// application name inserted; zero shows nothing.
        /// </summary>
        public void OnBackupTasksRemoveFinished(int err)
        {
            ThreadHelper.ExecuteInMainDispatcher(new Action(
                delegate ()
                {
                    if (err != 0)
                    {
                        DTMessageBox.Show(string.Format(DTLocalization.GetString(6551), "DAEMON Tools Ultra"));
                    }
                }), false);
        }

        /// <summary>
        /// On the main dispatcher, finds the matching network item and queries its current
        /// parameters by id. It applies them only when the reply carries a non-empty source device
        /// id. COM failures and unmatched tasks leave the item as it was.
        /// </summary>
        private void TryUpdateNetworkBackupItemParams(TBackupTaskBaseInfo info)
        {
            ThreadHelper.ExecuteInMainDispatcher(new Action(
            delegate ()
            {
                var changedItem = rootItem.ListChildren.FirstOrDefault(t =>
                {
                    NetworkBackupItem backupItem = t as NetworkBackupItem;
                    if (backupItem != null)
                    {
                        return backupItem.SourceDevId == info.bsSourceDevId &&
                            backupItem.TaskId == info.bsId &&
                            backupItem.DestDevId == info.bsDestDevId;
                    }

                    return false;
                });
                if (changedItem == null)
                {
                    return;
                }

                NetworkBackupItem networkItem = changedItem as NetworkBackupItem;
                if (networkItem != null)
                {
                    try
                    {
                        TBackupTaskInfo newParams = BaseDSServiceApp.networkDeviceManager.GetBackupTaskById(info);
                        if (!String.IsNullOrEmpty(newParams.baseInfo.bsSourceDevId))
                        {
                            networkItem.UpdateParameters(newParams);
                        }
                    }

                    catch (COMException e)
                    {
                    }
                }
            }), false);
        }

        /// <summary>
        /// Closes any open wait dialog once a network task begins.
        /// </summary>
        public void OnBackupTaskStarted(TBackupTaskBaseInfo info)
        {
            WaitDialog.TryCloseWaitDialog();
        }

        /// <summary>
        /// Closes the wait dialog on the main dispatcher whatever the error code.
        /// </summary>
        public void OnBackupTaskFinished(TBackupTaskBaseInfo info, int err)
        {
            ThreadHelper.ExecuteInMainDispatcher(new Action(
            delegate ()
            {
                WaitDialog.TryCloseWaitDialog();
            }), false);
        }

        public void OnSendingBackupProgress(TBackupTaskBaseInfo info, TTaskProgressInfo progress)
        {
            // not used in ultra
        }

        /// <summary>
        /// Copies the progress percentage onto the matching network item; unmatched progress is
        /// dropped.
        /// </summary>
        public void OnReceivingBackupProgress(TBackupTaskBaseInfo info, TTaskProgressInfo progress)
        {
            ThreadHelper.ExecuteInMainDispatcher(new Action(
            delegate()
            {
                var changedItem = rootItem.ListChildren.FirstOrDefault(t =>
                {
                    NetworkBackupItem backupItem = t as NetworkBackupItem;
                    if (backupItem != null)
                    {
                        return backupItem.SourceDevId == info.bsSourceDevId &&
                            backupItem.TaskId == info.bsId &&
                            backupItem.DestDevId == info.bsDestDevId;
                    }

                    return false;
                });
                if (changedItem == null)
                {
                    return;
                }

                NetworkBackupItem networkItem = changedItem as NetworkBackupItem;
                if (networkItem != null)
                {
                    networkItem.BackupProgress = progress.percentage;
                }
            }), false);
        }

        /// <summary>
        /// Moves the status change to the main dispatcher before updating the bound empty-list
        /// text.
        /// </summary>
        public void OnServiceStateChanged(EFTServiceStatus status)
        {
            ThreadHelper.ExecuteInMainDispatcher(new Action(
                delegate ()
                {
                    UpdateEmptyBackupsText(status);
                }), false);
        }

        /// <summary>
        /// Only a stopped service selects the "service disabled" text; every other status shows the
        /// ordinary empty-list text.
        /// </summary>
        private void UpdateEmptyBackupsText(EFTServiceStatus status)
        {
            if (status != EFTServiceStatus.efsStopped)
            {
                EmptyBackupListText = DTLocalization.GetString(ELocalizableStrings.EmptySourcesList);
            }
            else
            {
                EmptyBackupListText = DTLocalization.GetString(ELocalizableStrings.DeviceBackupServiceDisabled);
            }
        }

        #endregion //Methods
    }
}
