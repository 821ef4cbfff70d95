/*
 * Subclasses supply the views. Setting Task builds the task view, subscribes to the task's changes
 * and picks the page for its current state. After that, each State change swaps in a newly created
 * page. Any state other than Preparing or Progress gets the finish page, which is built with the
 * task's Repeat flag as it stands at that moment.
 */
using System.ComponentModel;
using System.Windows.Controls;
using JalraLia.NET.Common.ViewModel.BindableBase;

namespace ToastNotificationControl.ViewModels
{
    /// <summary>
    /// The toast window's model: the task view on top, below it the page of the task's stage
    /// (preparing, progress, finish), which follows the task's State.
    /// </summary>
    public abstract class ContainerWindowBaseVM : ZBindableBase
    {
        private TaskVM _task;
        private UserControl _taskView;
        private UserControl _page;

        public TaskVM Task
        {
            get => _task;
            set
            {
                SetProperty(ref _task, value);
                // A new task view is made for each task that is assigned.
                TaskView = CreateTaskView();
                _task.PropertyChanged += OnTaskPropertyChanged;
                UpdatePage();
            }
        }

        public UserControl TaskView
        {
            get => _taskView;
            private set => SetProperty(ref _taskView, value);
        }

        public UserControl Page
        {
            get => _page;
            private set => SetProperty(ref _page, value);
        }

        protected abstract UserControl CreateTaskView();

        protected abstract UserControl CreateProgressPage();

        protected abstract UserControl CreatePreparingPage();

        protected abstract UserControl CreateFinishPage(bool repeat);

        private void OnTaskPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only State changes rebuild the page; other property changes leave the current page
            // in place.
            if (e.PropertyName == nameof(TaskVM.State))
                UpdatePage();
        }

        private void UpdatePage()
        {
            switch (_task.State)
            {
                case TaskVM.TaskState.Preparing:
                    Page = CreatePreparingPage();
                    break;
                case TaskVM.TaskState.Progress:
                    Page = CreateProgressPage();
                    break;
                default:
                    Page = CreateFinishPage(_task.Repeat);
                    break;
            }
        }
    }
}
