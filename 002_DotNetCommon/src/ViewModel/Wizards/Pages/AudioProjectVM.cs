using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;

namespace DotNetCommon.ViewModel.Wizards.Pages
{
    /// <summary>
    /// Page of an audio project (disc or image): the image it is made from or written to.
    /// </summary>
    public class AudioProjectVM : DeviceInfo
    {
        private string _imagePath;

        public AudioProjectVM(DTWizardBase wizard, bool isBurnMode = true)
            : base(wizard, isBurnMode)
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
