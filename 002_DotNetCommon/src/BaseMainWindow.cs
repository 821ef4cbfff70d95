using System.Windows;
using System.Windows.Controls;
using DotNetCommon.ViewModel.Wizards.Base;

namespace DotNetCommon
{
    /// <summary>
    /// Main window of a program built on BaseApp: it holds the strip of running-operation progress
    /// bars and shows or hides the wizard panel on request.
    /// </summary>
    public abstract class BaseMainWindow : Window
    {
        public abstract ItemsControl ProgressbarHost { get; }

        public abstract void RequestShowWizard(ProjectType wizardType);

        public abstract void RequestHideWizard(ProjectType wizardType, bool resetWizard = false);
    }
}
