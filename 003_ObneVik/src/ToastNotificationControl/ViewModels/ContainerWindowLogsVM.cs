/*
 * Supplies log-specific views to a container window: each factory override from the base view
 * model returns a new instance of the matching logs control, and DeviceName is a bindable property
 * set through SetProperty.
 */
using System.Windows.Controls;
using ToastNotificationControl.Views;

// ReSharper disable once CheckNamespace

namespace ToastNotificationControl.ViewModels
{
    public class ContainerWindowLogsVM : ContainerWindowBaseVM
    {
        private string _deviceName;

        public string DeviceName
        {
            get => _deviceName;
            set => SetProperty(ref _deviceName, value);
        }

        #region ContainerWindowBaseVM members

        protected override UserControl CreateTaskView()
        {
            return new TaskViewLogs();
        }

        protected override UserControl CreateProgressPage()
        {
            return new ProgressPageLogs();
        }

        protected override UserControl CreatePreparingPage()
        {
            return new PreparingPageLogs();
        }

        /// <summary>
        /// The repeat flag is ignored, so the same finish page is created either way.
        /// </summary>
        protected override UserControl CreateFinishPage(bool repeat)
        {
            return new FinishPageLogs();
        }

        #endregion
    }
}
