/*
 * Builds a backup list item from a task record and refreshes it from a later record through
 * UpdateParameters. That method reads the serialized destination and source maps and copies the
 * schedule and status fields to the base item.
 */
using System;
using System.Collections.Generic;
using DotNetCommon.Utils.FileTransfer;
using ElriNex;
using FileTransfer;
using JalraLia.NET.Common.Utils.Clases;
using ObneVik.ViewModel.ImageCatalog.Base;
using ObneVik.ViewModel.ImageCatalog.Items.Base;

namespace ObneVik.ViewModel.ImageCatalog.Items
{
    /// <summary>
    /// A backup task of a network device, known by source device id, task id and destination
    /// device id. Its source and destination are serialized maps of name and path.
    /// </summary>
    public class NetworkBackupItem : BaseBackupItem
    {
        public TBackupTaskInfo BackupTaskParameters { get; private set; }

        public TBackupTaskBaseInfo BaseInfo
        {
            get { return BackupTaskParameters.baseInfo; }
        }

        public string TaskId
        {
            get { return BaseInfo.bsId; }
        }

        public string SourceDevId
        {
            get { return BaseInfo.bsSourceDevId; }
        }

        public string DestDevId
        {
            get { return BaseInfo.bsDestDevId; }
        }

        public NetworkBackupItem(TBackupTaskInfo info)
        {
            itemType = ItemType.Backup;
            UpdateParameters(info);
        }

        public void UpdateParameters(TBackupTaskInfo info)
        {
            BackupTaskParameters = info;
            Name = info.bsName;
            // The item's GUID is the task id, the same value that TaskId returns.
            GUID = info.baseInfo.bsId;

            var map = new SerializableMap();
            string value;
            map.LoadMap(info.bsDestination);
            map.GetValue("path", out value);
            DestinationPath = value;

            var sources = new List<string>();
            map.LoadMap(info.bsSource);
            // The source map holds "count" and one serialized map per source under the keys "0",
            // "1" and so on, so a count of 2 reads keys "0" and "1". A missing or non-numeric
            // count parses as 0, which leaves no sources and SourceName unchanged.
            map.GetValue("count", out value);
            int count;
            int.TryParse(value, out count);
            for (int i = 0; i < count; i++)
            {
                var source = new SerializableMap();
                map.GetValue(i.ToString(), out value);
                source.LoadMap(value);
                source.GetValue("path", out value);
                sources.Add(value);
                // SourceName comes from the first source only.
                if (i == 0)
                {
                    source.GetValue("name", out value);
                    SourceName = value;
                }
            }
            SourceList = sources;

            // dailyAt counts milliseconds from today's midnight, so 3600000 gives 01:00 today.
            StartDateTime = DateTime.Today.AddMilliseconds(info.dailyAt);
            Frequency = (long)info.every;
            BackupProgress = info.currPercentage;
            TaskCurrentStatus = info.currStatus;
            LastTryBackupTime = info.lastTryTimeBackup;
            LastTaskStatus = info.lastStatus;
        }

        protected override string GetErrorIfOtherLastStatus()
        {
            // The numeric error code of the last run is cast to DTError to get its text.
            return FileTransferHelper.GetErrorText((DTError)BackupTaskParameters.lastStatusErr);
        }
    }
}
