/*
 * Models the space bar shown for a medium. It holds four sizes (maximum, free, used and planned),
 * the values and texts derived from them, and which fills and legend entries are visible. Every
 * size setter calls SetDiscInfoStatus. That method picks one DiscInfoPanelStatus with a fixed
 * order of tests, then raises a change for all properties at once. As a result, the view rereads
 * every derived value after any size change. The fill visibilities depend only on the status,
 * while some legend entries check the sizes directly.
 */
using System;
using System.Windows;
using DotNetCommon.Enums;
using DotNetCommon.Interfaces;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards.Base;

namespace DotNetCommon.ViewModel.Wizards.Pages.Base
{
    /// <summary>
    /// A page that shows a medium as a bar: used, planned (project), free and exceeded space,
    /// with the legend. The sizes decide InfoPanelStatus, which decides what is shown.
    /// </summary>
    public abstract class DeviceGraphicalInfo : DTWizardPageBaseVM, IDeviceGraphicalInfo
    {
        /// <summary>
        /// SetDiscInfoStatus writes this field without going through the setter, so a recomputed
        /// status refreshes the view even when it is unchanged.
        /// </summary>
        private DiscInfoPanelStatus _infoPanelStatus;
        private long _maxSpace;
        private long _freeSpace;
        private long _usedSpace;
        private long _plannedSpace;
        private bool _needErase;
        /// <summary>
        /// Filled by subclasses when they read a medium; it stays empty until then.
        /// </summary>
        protected string _mediaTypeStr = "";
        protected string _fileSystemStr = "";

        protected DeviceGraphicalInfo(DTWizardBase wizard)
            : base(wizard)
        {
        }

        public DiscInfoPanelStatus InfoPanelStatus
        {
            get { return _infoPanelStatus; }
            set
            {
                // Setting the status it already has does nothing; otherwise the full refresh
                // updates every visibility that depends on it.
                if (_infoPanelStatus == value) return;
                _infoPanelStatus = value;
                RefreshDeviceGraphicalInfo();
            }
        }

        #region Sizes

        /// <summary>
        /// The size setters have no equality check, so each assignment recomputes the status and
        /// refreshes the whole view.
        /// </summary>
        public virtual long MaxSpace
        {
            get { return _maxSpace; }
            set { _maxSpace = value; SetDiscInfoStatus(); }
        }

        public virtual long FreeSpace
        {
            get { return _freeSpace; }
            set { _freeSpace = value; SetDiscInfoStatus(); }
        }

        public virtual long UsedSpace
        {
            get { return _usedSpace; }
            set { _usedSpace = value; SetDiscInfoStatus(); }
        }

        /// <summary>
        /// Size of the project to be written.
        /// </summary>
        public long PlannedSpace
        {
            get { return _plannedSpace; }
            set { _plannedSpace = value; SetDiscInfoStatus(); }
        }

        /// <summary>
        /// Free space left for the project.
        /// </summary>
        public virtual long AvailableSpace
        {
            // Clamped at 0. For example, with 300 free and 500 planned, AvailableSpace is 0 and
            // ExceededSpace is 200.
            get { return Math.Max(0, FreeSpace - PlannedSpace); }
        }

        /// <summary>
        /// How much the project exceeds the free space.
        /// </summary>
        public long ExceededSpace
        {
            get { return Math.Max(0, PlannedSpace - FreeSpace); }
        }

        public double UsedSpacePercentage
        {
            // A MaxSpace of 0 yields 0 instead of dividing by zero, and results above 100 are
            // capped. For example, 400 used of 700 gives about 57.1.
            get { return MaxSpace > 0 ? Math.Min(100.0, UsedSpace * 100.0 / MaxSpace) : 0; }
        }

        public virtual double PlannedSpacePercentage
        {
            // Measured against MaxSpace, not FreeSpace, so the planned fill shares one scale with
            // the used fill. For example, 350 planned of 700 gives 50.
            get { return MaxSpace > 0 ? Math.Min(100.0, PlannedSpace * 100.0 / MaxSpace) : 0; }
        }

        /// <summary>
        /// The medium is erased before writing, so its content does not count.
        /// </summary>
        public virtual bool NeedErase
        {
            get { return _needErase; }
            set
            {
                if (_needErase == value) return;
                _needErase = value;
                OnPropertyChanged("NeedErase");
                // Recomputes the status so that an override of SetDiscInfoStatus can take erasing
                // into account; the base version does not read this flag.
                SetDiscInfoStatus();
            }
        }

        #endregion

        #region Texts

        public virtual string MediaTypeStr
        {
            get { return _mediaTypeStr; }
        }

        public virtual string MediaSizeStr
        {
            // Formats the medium's total capacity, so it reads as zero size when no medium is
            // known.
            get { return EngineHelper.GetFileSizeString(MaxSpace); }
        }

        public virtual string FileSystemStr
        {
            get { return _fileSystemStr; }
        }

        public string AvailableSpaceStr
        {
            get { return EngineHelper.GetFileSizeString(AvailableSpace); }
        }

        public string PlannedSpaceStr
        {
            get { return EngineHelper.GetFileSizeString(PlannedSpace); }
        }

        public string ExceededSpaceStr
        {
            get { return EngineHelper.GetFileSizeString(ExceededSpace); }
        }

        public string UsedSpaceStr
        {
            get { return EngineHelper.GetFileSizeString(UsedSpace); }
        }

        #endregion

        #region Visibilities

        private Visibility VisibleWhen(bool condition)
        {
            return condition ? Visibility.Visible : Visibility.Collapsed;
        }

        public virtual Visibility VisibilityFinalized
        {
            get { return VisibleWhen(InfoPanelStatus == DiscInfoPanelStatus.FinalizedShow); }
        }

        public virtual Visibility VisibilityNoDeviceFill
        {
            get { return VisibleWhen(InfoPanelStatus == DiscInfoPanelStatus.NoDisc); }
        }

        public virtual Visibility VisibilityCustomDeviceFill
        {
            get { return VisibleWhen(InfoPanelStatus == DiscInfoPanelStatus.CustomShow); }
        }

        public virtual Visibility VisibilityEmptyDeviceFill
        {
            get { return VisibleWhen(InfoPanelStatus == DiscInfoPanelStatus.EmptyDiscShow); }
        }

        public virtual Visibility VisibilityUsedSpaceFill
        {
            // The used fill stays visible in PlannedShow, beside the planned fill, but is hidden
            // in ExceededSpaceShow.
            get { return VisibleWhen(InfoPanelStatus == DiscInfoPanelStatus.UsedSpaceShow || InfoPanelStatus == DiscInfoPanelStatus.PlannedShow); }
        }

        public virtual Visibility VisibilityPlannedSpaceFill
        {
            // In ExceededSpaceShow the planned fill is drawn together with the exceeded fill.
            get { return VisibleWhen(InfoPanelStatus == DiscInfoPanelStatus.PlannedShow || InfoPanelStatus == DiscInfoPanelStatus.ExceededSpaceShow); }
        }

        public virtual Visibility VisibilityExceededSpaceFill
        {
            get { return VisibleWhen(InfoPanelStatus == DiscInfoPanelStatus.ExceededSpaceShow); }
        }

        public virtual Visibility VisibilityLegend
        {
            get { return VisibleWhen(InfoPanelStatus != DiscInfoPanelStatus.NoDisc); }
        }

        public virtual Visibility VisibilityFreeSpaceLegend
        {
            // A finalized medium has no free-space entry in the legend.
            get { return VisibleWhen(InfoPanelStatus != DiscInfoPanelStatus.NoDisc && InfoPanelStatus != DiscInfoPanelStatus.FinalizedShow); }
        }

        public virtual Visibility VisibilityUsedSpaceLegend
        {
            // These legend entries test the sizes themselves, so each one appears whenever its
            // amount is above 0, whatever the status.
            get { return VisibleWhen(InfoPanelStatus != DiscInfoPanelStatus.NoDisc && UsedSpace > 0); }
        }

        public virtual Visibility VisibilityPlannedSpaceLegend
        {
            get { return VisibleWhen(PlannedSpace > 0); }
        }

        public virtual Visibility VisibilityExceededSpaceLegend
        {
            get { return VisibleWhen(ExceededSpace > 0); }
        }

        #endregion

        /// <summary>
        /// Works out InfoPanelStatus from the sizes and shows the result.
        /// </summary>
        protected virtual void SetDiscInfoStatus()
        {
            DiscInfoPanelStatus status;
            // The first test that holds wins. All three medium sizes at 0 means NoDisc even if a
            // project is planned. An overrun beats a plain plan, and zero free space with nothing
            // planned means finalized. For example, Max 700, Free 300, Used 400 and Planned 0
            // gives UsedSpaceShow; setting Planned to 500 then gives ExceededSpaceShow.
            if (MaxSpace == 0 && FreeSpace == 0 && UsedSpace == 0)
                status = DiscInfoPanelStatus.NoDisc;
            else if (ExceededSpace > 0)
                status = DiscInfoPanelStatus.ExceededSpaceShow;
            else if (PlannedSpace > 0)
                status = DiscInfoPanelStatus.PlannedShow;
            else if (FreeSpace == 0)
                status = DiscInfoPanelStatus.FinalizedShow;
            else if (UsedSpace == 0)
                status = DiscInfoPanelStatus.EmptyDiscShow;
            else
                status = DiscInfoPanelStatus.UsedSpaceShow;

            // Assigned to the field rather than the property, so the full refresh below runs even
            // when only the sizes moved.
            _infoPanelStatus = status;
            RefreshDeviceGraphicalInfo();
        }

        /// <summary>
        /// Tells the view that every size, text and visibility may have changed.
        /// </summary>
        public void RefreshDeviceGraphicalInfo()
        {
            // An empty property name tells WPF bindings that every property has changed, which
            // covers all derived values at once.
            OnPropertyChanged(string.Empty);
        }
    }
}
