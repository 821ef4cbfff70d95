using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;

namespace DotNetCommon.ViewModel.Wizards.Pages
{
    /// <summary>
    /// Page of the burn image wizard: the image to burn and the device it is burnt to.
    /// </summary>
    public class BurnImageVM : DeviceInfo
    {
        private string _imagePath;

        public BurnImageVM(DTWizardBase wizard)
            : base(wizard, true)
        {
        }

        public string ImagePath
        {
            get { return _imagePath; }
            set
            {
                if (_imagePath == value) return;
                _imagePath = value;
                OnPropertyChanged("ImagePath");
                OnPropertyChanged("NextIsEnabled");
            }
        }
    }
}
