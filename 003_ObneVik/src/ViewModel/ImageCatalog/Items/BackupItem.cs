/*
 * Wraps one TBackupTaskParameters record as a catalog entry: the parameter constructor marks it as
 * a Backup item and copies the record's fields into the inherited properties through
 * UpdateParameters. Calling UpdateParameters again overwrites the same entry in place. The
 * parameterless constructor leaves the item type and the properties at their defaults.
 */
using System.Collections.Generic;
using ElriNex;
using ObneVik.ViewModel.ImageCatalog.Base;
using ObneVik.ViewModel.ImageCatalog.Items.Base;

namespace ObneVik.ViewModel.ImageCatalog.Items
{
    /// <summary>
    /// A backup task of the local backup service, or the root of the backup list.
    /// </summary>
    public class BackupItem : BaseBackupItem
    {
        public TBackupTaskParameters BackupTaskParameters { get; private set; }

        public BackupItem()
        {
        }

        public BackupItem(TBackupTaskParameters parameters)
        {
            itemType = ItemType.Backup;
            UpdateParameters(parameters);
        }

        public void UpdateParameters(TBackupTaskParameters parameters)
        {
            BackupTaskParameters = parameters;
            Name = parameters.bsName;
            GUID = parameters.bsGuid;
            SourceName = parameters.bsSource;
            // SourceList gets a new one-element list holding the single source on each call, so an
            // earlier list is replaced rather than added to.
            SourceList = new List<string> { parameters.bsSource };
            DestinationPath = parameters.bsDestination;
            StartDateTime = parameters.startDate;
            Frequency = parameters.periodMinutes;
            BackupProgress = parameters.backupProgress;
            TaskCurrentStatus = parameters.status;
            LastTryBackupTime = parameters.lastTryTimeBackup;
            LastTaskStatus = parameters.lastStatus;
        }

        /// <summary>
        /// The local service gives no cause with that status.
        /// </summary>
        protected override string GetErrorIfOtherLastStatus()
        {
            return null;
        }
    }
}
