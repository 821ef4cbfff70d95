using System.Collections.ObjectModel;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;

namespace DotNetCommon.ViewModel.Wizards.Pages
{
    /// <summary>
    /// Page of the convert image wizard: the images to convert.
    /// </summary>
    public class ConverterParamsVM : DTWizardPageBaseVM
    {
        public ConverterParamsVM(DTWizardBase wizard)
            : base(wizard)
        {
            SourceItemsCollection = new ObservableCollection<string>();
        }

        public ObservableCollection<string> SourceItemsCollection { get; private set; }

        /// <summary>
        /// The image chosen last; setting one adds it to the images to convert.
        /// </summary>
        public string ImagePath
        {
            get { return SourceItemsCollection.Count > 0 ? SourceItemsCollection[SourceItemsCollection.Count - 1] : null; }
            set
            {
                if (string.IsNullOrEmpty(value) || SourceItemsCollection.Contains(value)) return;
                SourceItemsCollection.Add(value);
                OnPropertyChanged("ImagePath");
                OnPropertyChanged("NextIsEnabled");
            }
        }
    }
}
