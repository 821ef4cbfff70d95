using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils.Clases;

namespace DotNetCommon.ViewModel.Base
{
    /// <summary>
    /// One entry of a combo box or list: the value and the text shown for it. The text is either
    /// given as is or taken from the translations by its id, and then follows the language.
    /// </summary>
    public class ViewModelItem<T> : NotifyPropertyChangedObject
    {
        private readonly Localizable _localizableName;
        private readonly string _name;

        public ViewModelItem(string name, T value)
        {
            _name = name;
            Value = value;
        }

        public ViewModelItem(int translationId, T value)
        {
            _localizableName = new Localizable(translationId);
            _localizableName.PropertyChanged += (sender, args) => OnPropertyChanged("DisplayName");
            Value = value;
        }

        public T Value { get; private set; }

        public string DisplayName
        {
            get { return _localizableName != null ? _localizableName.Value : _name; }
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
