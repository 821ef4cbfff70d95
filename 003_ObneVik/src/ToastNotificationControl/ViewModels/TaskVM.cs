/*
 * Each property raises a change notice through SetProperty, and this is how toast windows and
 * their pages follow the toaster's updates. A new instance starts in the Finished state with empty
 * log and action lists, so a toast shown before its state is set gets the finish page. Logs and
 * Actions are only announced when the whole list is replaced; changes inside an existing list
 * raise no notice.
 */
using System.Collections.Generic;
using JalraLia.NET.Common.Utils.Clases;
using JalraLia.NET.Common.ViewModel.BindableBase;

namespace ToastNotificationControl.ViewModels
{
    /// <summary>
    /// One toast: the device it is about, its text, the stage of its task, the per-file log and
    /// the buttons it offers. IsClosed set true takes its window down.
    /// </summary>
    public class TaskVM : ZBindableBase
    {
        /// <summary>
        /// Preparing and Progress each get their own page in ContainerWindowBaseVM, and Finished
        /// falls to the default branch.
        /// </summary>
        public enum TaskState
        {
            Preparing,
            Progress,
            Finished
        }

        /// <summary>
        /// MessageUtils derives the kind: any error gives Error, otherwise any warning gives
        /// Warning, and otherwise the entry is Success.
        /// </summary>
        public enum LogEntryType
        {
            Success,
            Warning,
            Error
        }

        /// <summary>
        /// One transferred file: its path, the result text and whether it failed or warned.
        /// </summary>
        public class LogEntry
        {
            public LogEntry(string path, string message, LogEntryType type)
            {
                Path = path;
                Message = message;
                Type = type;
            }

            public string Path { get; }
            public string Message { get; }
            public LogEntryType Type { get; }
        }

        /// <summary>
        /// A button on the toast: its localized caption and the command it runs.
        /// </summary>
        public class ToastAction
        {
            public ToastAction(string caption, RelayCommand command)
            {
                Caption = caption;
                Command = command;
            }

            public string Caption { get; }
            public RelayCommand Command { get; }
        }

        private string _deviceName;
        private string _text;
        private TaskState _state = TaskState.Finished;
        private int _percentage;
        private string _currentFile;
        private int _fileCount;
        private bool _repeat;
        private List<LogEntry> _logs = new List<LogEntry>();
        private List<ToastAction> _actions = new List<ToastAction>();
        private bool _isClosed;

        public string DeviceName
        {
            get => _deviceName;
            set => SetProperty(ref _deviceName, value);
        }

        public string Text
        {
            get => _text;
            set => SetProperty(ref _text, value);
        }

        public TaskState State
        {
            get => _state;
            set => SetProperty(ref _state, value);
        }

        public int Percentage
        {
            get => _percentage;
            set => SetProperty(ref _percentage, value);
        }

        public string CurrentFile
        {
            get => _currentFile;
            set => SetProperty(ref _currentFile, value);
        }

        public int FileCount
        {
            get => _fileCount;
            set => SetProperty(ref _fileCount, value);
        }

        public bool Repeat
        {
            get => _repeat;
            set => SetProperty(ref _repeat, value);
        }

        public List<LogEntry> Logs
        {
            get => _logs;
            set => SetProperty(ref _logs, value);
        }

        public List<ToastAction> Actions
        {
            get => _actions;
            set => SetProperty(ref _actions, value);
        }

        /// <summary>
        /// The toaster sets this to true when the toast leaves its map. ContainerWindow closes
        /// itself on any property change of the task while this is true.
        /// </summary>
        public bool IsClosed
        {
            get => _isClosed;
            set => SetProperty(ref _isClosed, value);
        }
    }
}
