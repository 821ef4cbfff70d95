/*
 * Base view-model for one backup task in the image catalog. It holds the task's identifier, start
 * time, frequency, progress, current and last status, sources and destination, and raises change
 * notifications so bound views refresh. Setters return early on unchanged values, and several also
 * notify the computed text properties that depend on them. CurrentStatusText turns the current
 * status into a localized word or a percentage. LastStatusText wraps a localized outcome in a font
 * tag colored from the main window's brush resources and adds the time of the last attempt, while
 * subclasses supply the hint for the "other status" outcome.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Media;
using JalraLia.NET.Common.Localization;
using ElriNex;
using ObneVik.ViewModel.ImageCatalog.Base;


namespace ObneVik.ViewModel.ImageCatalog.Items.Base
{
    /// <summary>
    /// Derived types must implement GetErrorIfOtherLastStatus, the only abstract member here.
    /// </summary>
    public abstract class BaseBackupItem : ItemModel

    {
#region Fields

        private EBackupTaskStatus _taskCurrentStatus;
        private string _guid;
        private DateTime _startDateTime;
        private string _displayStartDateTime;
        private EBackupTaskChangingEvent _lastTaskStatus;
        private int _backupProgress;
        private string _sourceName;
#endregion

        /// <summary>
        /// Supplies the text LastStatusHint returns when the last outcome is ebcOtherStatus.
        /// </summary>
        protected abstract string GetErrorIfOtherLastStatus();

        public BaseBackupItem()
        {
            // The status texts are built from localized strings on each read, so re-raising their
            // names makes bindings fetch them again in the new language.
            TranslationManager.Instance.LanguageChanged += (s, a) =>
            {
                OnPropertyChanged(nameof(LastStatusText));
                OnPropertyChanged(nameof(CurrentStatusText));
            };
        }

        public override ImageSource Icon
        {
            get
            {
                // Extension matching is exact and case-sensitive, so "x.VHD" falls through to the
                // folder icon. A null or extensionless path also gets the folder icon.
                if (Path.GetExtension(DestinationPath) == ".vhd")
                    return Application.Current.TryFindResource("ICHDD") as ImageSource;

                if (Path.GetExtension(DestinationPath) == ".tc" || Path.GetExtension(DestinationPath) == ".hc")
                    return Application.Current.TryFindResource("ICTrueCrypt") as ImageSource;

                return Application.Current.TryFindResource("Folder") as ImageSource;
            }

        }


        public string GUID
        {
            get => _guid;
            set
            {
                if (_guid == value) return;
                _guid = value;
                OnPropertyChanged();
            }
        }


        public DateTime StartDateTime
        {
            get => _startDateTime;
            set
            {
                if (_startDateTime == value) return;
                _startDateTime = value;
                OnPropertyChanged();
                // Dependent display properties are notified so bindings read them again after the
                // start time changes.
                OnPropertyChanged(nameof( DisplayStartDateTime));
                OnPropertyChanged(nameof( DisplayFrequency));
            }
        }

        private long _frequency;
        public long Frequency
        {
            get => _frequency;
            set
            {
                if (_frequency == value) return;
                _frequency = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof( DisplayFrequency));
                OnPropertyChanged(nameof( DisplayStartDateTime));
            }
        }


        /// <summary>
        /// Always empty, whatever Frequency holds; the Frequency and StartDateTime setters still
        /// notify it.
        /// </summary>
        public string DisplayFrequency => "";

        public int BackupProgress
        {
            get => _backupProgress;
            set
            {
                if (_backupProgress == value)
                    return;

                _backupProgress = value;
                OnPropertyChanged();
                // CurrentStatusText shows this number while processing, so it must be re-read when
                // progress changes.
                OnPropertyChanged(nameof(CurrentStatusText));
            }
        }



        /// <summary>
        /// Milliseconds since 1970-01-01 UTC, turned into local time by ColoredStrWithDate. A value
        /// above long.MaxValue makes Convert.ToInt64 throw when LastStatusText is read.
        /// </summary>
        private ulong _lastTryBackupTime;
        public ulong LastTryBackupTime
        {
            get => _lastTryBackupTime;
            set
            {
                if (_lastTryBackupTime == value) return;

                _lastTryBackupTime = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(LastStatusText));
            }
        }

        public string DisplayStartDateTime
        {
            get => _displayStartDateTime;
            set
            {
                if (Equals(_displayStartDateTime, value)) return;
                _displayStartDateTime = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Plain cast by underlying number, so it depends on UIBackupTaskStatus using the same
        /// numeric values as EBackupTaskStatus.
        /// </summary>
        public UIBackupTaskStatus TaskCurrentStatusUI => (UIBackupTaskStatus) TaskCurrentStatus;


        public EBackupTaskStatus TaskCurrentStatus
        {
            get => _taskCurrentStatus;
            set
            {
                if (_taskCurrentStatus == value) return;

                _taskCurrentStatus = value;
                // TaskCurrentStatusUI is computed from this field, so it is notified alongside it.
                OnPropertyChanged("TaskCurrentStatus");
                OnPropertyChanged("TaskCurrentStatusUI");
                OnPropertyChanged(nameof(CurrentStatusText));
            }
        }

        public EBackupTaskChangingEvent LastTaskStatus
        {
            get => _lastTaskStatus;
            set
            {
                // Setting the same value again is ignored except for ebcOtherStatus. That case
                // always re-notifies, so LastStatusHint calls GetErrorIfOtherLastStatus again even
                // when the enum value has not changed.
                if (_lastTaskStatus == value && _lastTaskStatus != EBackupTaskChangingEvent.ebcOtherStatus) return;

                _lastTaskStatus = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(LastStatusText));
                OnPropertyChanged(nameof(LastStatusHint));
            }
        }

        public string CurrentStatusText
        {
            get
            {
                // Unlisted values fall to the localized "Unknown" text.
                switch (TaskCurrentStatus)
                {
                    case EBackupTaskStatus.ebtsStopped:
                        return DTLocalization.GetString(5250 /*Stopped*/);

                    case EBackupTaskStatus.ebtsWaiting:
                        return DTLocalization.GetString(6152 /*Waiting*/);

                    case EBackupTaskStatus.ebtsIdle:
                        return DTLocalization.GetString(6153 /*Idle*/);

                    case EBackupTaskStatus.ebtsWaitingForRemote:
                        return DTLocalization.GetString(6562 /*Waiting for destination*/);

                    case EBackupTaskStatus.ebtsProcessing:
                        // The percentage is not localized; progress 42 shows as "42%".
                        return _backupProgress + "%" /*Processing*/;

                    default: return DTLocalization.GetString(4140 /*Unknown*/);
                }
            }
        }

        public string LastStatusText
        {
            get
            {
                string color = "#00000000";

                // Holds a colour string like "#FFRRGGBB", or null if there is no application, no
                // main window, or the resource is not a SolidColorBrush. A null colour produces an
                // empty color attribute.
                string warningBrush = Application.Current?.MainWindow?.TryFindResource("OrangeBrush")
                    is SolidColorBrush orangeBrush
                    ? orangeBrush.Color.ToString()
                    : null;

                // Green is for full success and orange for success with warnings. Every other
                // value, ebcOtherStatus included, gets red.
                switch (_lastTaskStatus)
                {
                    case EBackupTaskChangingEvent.ebcSuccessFinish:
                        color =
                            Application.Current?.MainWindow?.TryFindResource("AllowedGreenBrush") is SolidColorBrush greenBrush
                                ? greenBrush.Color.ToString()
                                : null;
                        break;

                    case EBackupTaskChangingEvent.ebcSuccessWithWarn:
                        color = warningBrush;
                        break;

                    default:
                        color =
                            Application.Current?.MainWindow?.TryFindResource("BlockedRedBrush") is SolidColorBrush redBrush
                                ? redBrush.Color.ToString()
                                : null;
                        break;
                }

                // Listed outcomes get the coloured text plus the last attempt time. Any other
                // value gets an orange message without a date, ignoring the colour chosen above.
                switch (_lastTaskStatus)
                {
                    case EBackupTaskChangingEvent.ebcSuccessFinish:
                        return ColoredStrWithDate(DTLocalization.GetString(4738), color);

                    case EBackupTaskChangingEvent.ebcOtherStatus:
                        return ColoredStrWithDate(DTLocalization.GetString(6137), color);

                    case EBackupTaskChangingEvent.ebcFailedCantMount:
                    case EBackupTaskChangingEvent.ebcFailedSourceUnreachable:
                    case EBackupTaskChangingEvent.ebcFailedDestinationUnreachable:
                    case EBackupTaskChangingEvent.ebcFailedNoFreeSpace:
                    case EBackupTaskChangingEvent.ebcFailedInvalidPassword:
                        return ColoredStrWithDate(DTLocalization.GetString(6137), color);

                    case EBackupTaskChangingEvent.ebcFailedBackupProcess:
                        return ColoredStrWithDate(DTLocalization.GetString(5010), color);

                    case EBackupTaskChangingEvent.ebcCanceled:
                        return ColoredStrWithDate(DTLocalization.GetString(4249), color);

                    case EBackupTaskChangingEvent.ebcSuccessWithWarn:
                        return ColoredStrWithDate(DTLocalization.GetString(6568), color);

                    default:
                        return ColoredStr(DTLocalization.GetString(6570), warningBrush);
                }
            }
        }

        /// <summary>
        /// Null for every outcome except ebcOtherStatus and ebcSuccessWithWarn.
        /// </summary>
        public string LastStatusHint
        {
            get
            {
                if (_lastTaskStatus == EBackupTaskChangingEvent.ebcOtherStatus)
                {
                    // Delegates to the subclass, which decides what error text fits that outcome.
                    return GetErrorIfOtherLastStatus();
                }

                if (_lastTaskStatus == EBackupTaskChangingEvent.ebcSuccessWithWarn)
                {
                    return DTLocalization.GetString(6569);
                }

                return null;
            }
        }



        public string SourceName
        {
            get => _sourceName;
            set
            {
                if (_sourceName == value) return;
                _sourceName = value;
                OnPropertyChanged();
            }
        }

        public List<string> SourceList
        {
            get => _sourceList;
            set
            {
                // Reference comparison: changing the contents of the current list raises no
                // notification, but assigning a new list does.
                if (_sourceList == value) return;
                _sourceList = value;
                OnPropertyChanged();
            }
        }

        private string _destinationPath;
        public string DestinationPath
        {
            get => _destinationPath;
            set
            {
                // Forward slashes are changed to backslashes before the comparison. Setting
                // "D:/b/x.vhd" when "D:\b\x.vhd" is stored therefore counts as no change.
                value = value?.Replace("/", "\\");
                if (_destinationPath == value) return;
                _destinationPath = value;
                OnPropertyChanged();
            }
        }


        /// <summary>
        /// Produces markup like &lt;font color="#FFFF0000"&gt;text&lt;/font&gt; for the view to
        /// render. The text is inserted as is.
        /// </summary>
        private string ColoredStr(string str, string color) =>
            $"<font color=\"{color}\">{str}</font>";

        private string ColoredStrWithDate(string str, string color)
        {
            // The epoch has Unspecified kind, which ToLocalTime treats as UTC. For example,
            // 86400000 ms becomes 1970-01-02 00:00 UTC before conversion to local time.
            var epoch = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            var lastTryTime = epoch.AddMilliseconds(Convert.ToDouble(Convert.ToInt64(LastTryBackupTime))).ToLocalTime();
            // Localized format 6571 receives the coloured text as {0} and the local time as {1}.
            // The time is formatted with the current culture.
            return string.Format(DTLocalization.GetString(6571),
                $"<font color=\"{color}\">{str}</font>",
                lastTryTime.ToString());
        }

        /// <summary>
        /// Starts as an empty list, so SourceList is non-null unless null is assigned.
        /// </summary>
        private List<string> _sourceList = new List<string>();
    }
}
