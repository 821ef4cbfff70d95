using System.ComponentModel;

namespace JalraLia.NET.Common.Utils.Clases
{
    /// <summary>
    /// Base for view models that raise PropertyChanged by name.
    /// </summary>
    public class NotifyPropertyChangedObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
