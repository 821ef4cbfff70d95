/*
 * Builds a fixed list of three preference pages and opens on the first one. Apply asks each page,
 * in list order, to store its choices, and passes on whether they may raise error messages. Only
 * the themes page is also given this model.
 */
using System.Collections.ObjectModel;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils.Clases;
using ObneVik.Preferences.ViewModel.Base;

namespace ObneVik.Preferences.ViewModel
{
    /// <summary>
    /// The pages of the preferences window and the one shown; Apply stores every page.
    /// </summary>
    public class PrefWindowModel : NotifyPropertyChangedObject
    {
        public ObservableCollection<PreferencesBasePage> Pages { get; private set; }

        private PreferencesBasePage _currentPage;
        public PreferencesBasePage CurrentPage
        {
            get { return _currentPage; }
            set
            {
                // Setting the page already shown returns early, so no change notice is raised.
                if (_currentPage == value) return;
                _currentPage = value;
                OnPropertyChanged("CurrentPage");
            }
        }

        public PrefWindowModel()
        {
            Pages = new ObservableCollection<PreferencesBasePage>
            {
                new MediaInfoPageVM("IcoWizardPreferencesIntegration", new Localizable(4773)),
                new ThemesPage("IcoWizardPreferencesGeneral", this, new Localizable(8378)),
                new MailPage("IcoWizardPreferencesMail", new Localizable(9335))
            };
            // The window opens on the first page in the list.
            CurrentPage = Pages[0];
        }

        public void Apply(bool throwErrorMessages)
        {
            foreach (var page in Pages)
            {
                page.Apply(throwErrorMessages);
            }
        }
    }
}
