/*
 * Builds the serialized map lists that FileTransferUtils parses, and checks the backup tasks and
 * task log lines read from them.
 */
using System;
using DotNetCommon.Utils;
using ElriNex;
using JalraLia.NET.Common.Utils.Clases;
using Xunit;

namespace ObneVik.Tests
{
    public class FileTransferUtilsTests
    {
        /// <summary>
        /// Packs maps in the list form the parsers read: a count pair, then each item's own
        /// serialized text under its index, 0, 1 and so on.
        /// </summary>
        static string List(params SerializableMap[] items)
        {
            var list = new SerializableMap();
            list.AddPair("count", items.Length.ToString());
            for (int i = 0; i < items.Length; i++)
            {
                items[i].SaveMap(out var text);
                list.AddPair(i.ToString(), text);
            }
            list.SaveMap(out var raw);
            return raw;
        }

        [Fact]
        public void NetworkBackupTasksAreParsed()
        {
            var task = new SerializableMap();
            task.AddPair("id", "7");
            task.AddPair("sourceDevId", "phone");
            task.AddPair("name", "Photos");
            task.AddPair("currStatus", "3");
            task.AddPair("lastStatus", "104");
            task.AddPair("lastTryTimeBackup", "86400000");

            // The empty second map still yields a task. Status numbers map straight to the enum
            // values shown, and an empty input string gives an empty list.
            var tasks = FileTransferUtils.ParseBackupTasks(List(task, new SerializableMap()));

            Assert.Equal(2, tasks.Count);
            Assert.Equal("7", tasks[0].baseInfo.bsId);
            Assert.Equal("phone", tasks[0].baseInfo.bsSourceDevId);
            Assert.Equal("Photos", tasks[0].bsName);
            Assert.Equal(EBackupTaskStatus.ebtsIdle, tasks[0].currStatus);
            Assert.Equal(EBackupTaskChangingEvent.ebcFailedBackupProcess, tasks[0].lastStatus);
            Assert.Equal(86400000UL, tasks[0].lastTryTimeBackup);
            Assert.Empty(FileTransferUtils.ParseBackupTasks(""));
        }

        [Fact]
        public void BackupTaskLogLinesAreParsed()
        {
            var line = new SerializableMap();
            line.AddPair("time", "86400000");
            line.AddPair("message", "done");

            var logs = FileTransferUtils.ParseBackupTaskLogs(List(line), "Photos", "Phone");

            Assert.Single(logs);
            Assert.Equal("Photos", logs[0].TaskName);
            Assert.Equal("Phone", logs[0].DeviceName);
            Assert.Equal("done", logs[0].Message);
            // 86400000 ms is 24 × 60 × 60 × 1000, one day after the Unix epoch. The time is turned
            // to local time and formatted with DateTime's default ToString, and the task and
            // device names come from the arguments.
            Assert.Equal(new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc).ToLocalTime().ToString(), logs[0].Time);
        }
    }
}
