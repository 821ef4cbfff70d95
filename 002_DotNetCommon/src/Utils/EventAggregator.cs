using System;
using DotNetCommon.ViewModel.Wizards.Base;

namespace DotNetCommon.Utils
{
    /// <summary>
    /// Application-wide events: a part raises one with its Fire method and any other part
    /// subscribes to the matching On event, so neither needs to know the other.
    /// </summary>
    public static class EventAggregator
    {
        public static event Action OnShowWizardPanel;
        public static event Action<DTWizardBase> OnHideWizardPanel;
        public static event Action<string> OnWizardChanged;
        public static event Action<string> OnWizardClosed;
        public static event Action<object, ProjectType> OnWizardOperationStarted;
        public static event Action<ProjectType, bool, int> OnWizardOperationFinished;
        public static event Action<bool, int> OnBurnAudioFinished;
        public static event Action<bool, int> OnBurnDataFinished;
        public static event Action<string, string, bool> OnOptionsChanged;
        public static event Action OnApplicationClosing;
        public static event Action OnEmailChanged;
        public static event Action OnBackupSourceDeviceChanged;
        public static event Action OnBackupSourceCategoryChanged;
        public static event Action OnDiskAddedRemoved;
        public static event Action OnDevicesRefreshed;

        public static void FireShowWizardPanel() { OnShowWizardPanel?.Invoke(); }
        public static void FireHideWizardPanel(DTWizardBase wizard) { OnHideWizardPanel?.Invoke(wizard); }
        public static void FireWizardChanged(string wizardName) { OnWizardChanged?.Invoke(wizardName); }
        public static void FireWizardClosed(string wizardName) { OnWizardClosed?.Invoke(wizardName); }
        public static void FireWizardOperationStarted(object progressModel, ProjectType type) { OnWizardOperationStarted?.Invoke(progressModel, type); }
        public static void FireWizardOperationFinished(ProjectType type, bool isCanceling, int result) { OnWizardOperationFinished?.Invoke(type, isCanceling, result); }
        public static void FireBurnAudioFinished(bool isCanceling, int result) { OnBurnAudioFinished?.Invoke(isCanceling, result); }
        public static void FireBurnDataFinished(bool isCanceling, int result) { OnBurnDataFinished?.Invoke(isCanceling, result); }
        public static void FireOptionsChanged(string mediaInfo, string hardwareId, bool mountSpaceEnabled) { OnOptionsChanged?.Invoke(mediaInfo, hardwareId, mountSpaceEnabled); }
        public static void FireApplicationClosing() { OnApplicationClosing?.Invoke(); }
        public static void FireEmailChanged() { OnEmailChanged?.Invoke(); }
        public static void FireBackupSourceDeviceChanged() { OnBackupSourceDeviceChanged?.Invoke(); }
        public static void FireBackupSourceCategoryChanged() { OnBackupSourceCategoryChanged?.Invoke(); }
        public static void FireDiskAddedRemoved() { OnDiskAddedRemoved?.Invoke(); }
        public static void FireDevicesRefreshed() { OnDevicesRefreshed?.Invoke(); }
    }
}
