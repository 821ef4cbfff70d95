using System.Windows;
using System.Windows.Media;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils.Clases;

namespace ObneVik.Preferences.ViewModel.Base
{
    /// <summary>
    /// One page of the preferences window: its icon (a resource key), its name, and Apply, which
    /// stores the page's choices.
    /// </summary>
    public abstract class PreferencesBasePage : NotifyPropertyChangedObject
    {
        public string Icon { get; private set; }
        public Localizable Name { get; private set; }

        public ImageSource IconSource => Application.Current.TryFindResource(Icon ?? "") as ImageSource;

        protected PreferencesBasePage() { }

        protected PreferencesBasePage(string icon, Localizable name)
        {
            Icon = icon;
            Name = name;
        }

        public virtual void Apply()
        {
            Apply(true);
        }

        public abstract void Apply(bool throwErrorMessages);
    }
}
