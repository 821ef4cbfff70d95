/*
 * Supplies change notification for view models. A property setter hands its backing field to
 * SetProperty, which stores the value and raises PropertyChanged under the calling property's
 * name. It does so only when the default equality comparer sees a change.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace JalraLia.NET.Common.ViewModel.BindableBase
{
    /// <summary>
    /// Base for bindable models: SetProperty stores a value and raises PropertyChanged only when it
    /// changed.
    /// </summary>
    public class ZBindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        public void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // No event is raised while no handler is attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
