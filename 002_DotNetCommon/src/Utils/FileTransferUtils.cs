using System;
using System.Collections.Generic;
using System.IO;
using DotNetCommon.ViewModel.Base;
using ElriNex;
using JalraLia.NET.Common.Utils.Clases;

namespace DotNetCommon.Utils
{
    /// <summary>
    /// Reads what IDSFileTransferManager hands over as text. A list is a serialized map holding
    /// "count" and one entry per item keyed "0" to "count-1", each entry a serialized map itself.
    /// </summary>
    public static class FileTransferUtils
    {
        public static bool IsPathAvailable(string path)
        {
            return !string.IsNullOrEmpty(path) && (Directory.Exists(path) || File.Exists(path));
        }

        /// <summary>
        /// The entries of a list; empty or unreadable text gives none.
        /// </summary>
        public static List<SerializableMap> ParseList(string raw)
        {
            var result = new List<SerializableMap>();
            var list = new SerializableMap();
            list.LoadMap(raw);
            string value;
            list.GetValue("count", out value);
            int count;
            int.TryParse(value, out count);
            for (int i = 0; i < count; i++)
            {
                var item = new SerializableMap();
                list.GetValue(i.ToString(), out value);
                item.LoadMap(value);
                result.Add(item);
            }
            return result;
        }

        private static string Get(SerializableMap map, string key)
        {
            string value;
            map.GetValue(key, out value);
            return value;
        }

        private static int GetInt(SerializableMap map, string key)
        {
            int value;
            int.TryParse(Get(map, key), out value);
            return value;
        }

        private static ulong GetULong(SerializableMap map, string key)
        {
            ulong value;
            ulong.TryParse(Get(map, key), out value);
            return value;
        }

        /// <summary>
        /// The network backup tasks of GetBackupTasks. A task's keys are id, destDevId and
        /// sourceDevId (as RemoveBackupTasks takes them) and the TBackupTaskInfo field names
        /// without their type prefix.
        /// </summary>
        public static List<TBackupTaskInfo> ParseBackupTasks(string raw)
        {
            var tasks = new List<TBackupTaskInfo>();
            foreach (var map in ParseList(raw))
            {
                tasks.Add(new TBackupTaskInfo
                {
                    baseInfo = new TBackupTaskBaseInfo
                    {
                        bsId = Get(map, "id"),
                        bsDestDevId = Get(map, "destDevId"),
                        bsSourceDevId = Get(map, "sourceDevId")
                    },
                    bsName = Get(map, "name"),
                    bsDestination = Get(map, "destination"),
                    bsSource = Get(map, "source"),
                    creationTime = GetULong(map, "creationTime"),
                    every = GetULong(map, "every"),
                    days = GetInt(map, "days"),
                    dailyAt = GetInt(map, "dailyAt"),
                    lastSuccTimeBackup = GetULong(map, "lastSuccTimeBackup"),
                    lastTryTimeBackup = GetULong(map, "lastTryTimeBackup"),
                    lastStatus = (EBackupTaskChangingEvent)GetInt(map, "lastStatus"),
                    lastStatusErr = GetInt(map, "lastStatusErr"),
                    currStatus = (EBackupTaskStatus)GetInt(map, "currStatus"),
                    currPercentage = GetInt(map, "currPercentage"),
                    bDeleteOnSync = GetInt(map, "deleteOnSync"),
                    bOverrideOnSync = GetInt(map, "overrideOnSync"),
                    ifCharging = GetInt(map, "ifCharging"),
                    isDoNotResendWhenDeleted = GetInt(map, "doNotResendWhenDeleted"),
                    isDoNotShowNotificationOnPc = GetInt(map, "doNotShowNotificationOnPc"),
                    isStartAfterSave = GetInt(map, "startAfterSave"),
                    devType = GetInt(map, "devType"),
                    bsConnDeviceInfo = Get(map, "connDeviceInfo")
                });
            }
            return tasks;
        }

        /// <summary>
        /// The lines of a task's log, each with "time" (milliseconds since 1970, UTC, shown in
        /// local time) and "message".
        /// </summary>
        public static List<BackupLogItem> ParseBackupTaskLogs(string raw, string taskName, string deviceName)
        {
            var items = new List<BackupLogItem>();
            foreach (var map in ParseList(raw))
            {
                items.Add(new BackupLogItem
                {
                    TaskName = taskName,
                    DeviceName = deviceName,
                    Time = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(GetULong(map, "time")).ToLocalTime().ToString(),
                    Message = Get(map, "message")
                });
            }
            return items;
        }
    }
}
