using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Input;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Base;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using JalraLia.NET.Common.Engine;
using JalraLia.NET.Common.Interfaces;
using JalraLia.NET.Common.Utils;
using JalraLia.NET.Common.Utils.Clases;

namespace DotNetCommon.ViewModel.Wizards.Pages
{
    /// <summary>
    /// The parameters of an image made from a disc: the source device (read, not written), the
    /// image file and its format. The advanced options are shown on the same page on demand.
    /// </summary>
    public class MakeDiscImageAdvancedParamsVM : DeviceInfo, IBrowseImageFileModel
    {
        private string _imagePath;
        private ViewModelItem<ImageType> _currentImageType;
        private bool _isAdvancedOptionsShownRightNow;
        private RelayCommand _browseCommand;

        public MakeDiscImageAdvancedParamsVM(DTWizardBase wizard)
            : base(wizard, false)
        {
            AvailableImageTypes = new ObservableCollection<ViewModelItem<ImageType>>
            {
                new ViewModelItem<ImageType>("MDX", ImageType.MDX),
                new ViewModelItem<ImageType>("MDS", ImageType.MDS),
                new ViewModelItem<ImageType>("ISO", ImageType.ISO)
            };
            _currentImageType = AvailableImageTypes[0];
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

        public ObservableCollection<ViewModelItem<ImageType>> AvailableImageTypes { get; private set; }

        /// <summary>
        /// The chosen format; the image file's extension follows it, and it is kept for next time.
        /// </summary>
        public ViewModelItem<ImageType> CurrentImageType
        {
            get { return _currentImageType; }
            set
            {
                if (_currentImageType == value || value == null) return;
                _currentImageType = value;
                Settings.SetValue("GuiNamespace", "MakeImageType", AvailableImageTypes.IndexOf(value));
                OnPropertyChanged("CurrentImageType");
                OnPropertyChanged("CurrentImageTypeStr");
                RefreshExtension();
            }
        }

        /// <summary>
        /// The extension of the chosen format: "mdx", "mds", "iso", "ape".
        /// </summary>
        public string CurrentImageTypeStr
        {
            get { return CurrentImageType.Value.ToString().ToLowerInvariant(); }
        }

        public bool IsAdvancedOptionsShownRightNow
        {
            get { return _isAdvancedOptionsShownRightNow; }
            set
            {
                if (_isAdvancedOptionsShownRightNow == value) return;
                _isAdvancedOptionsShownRightNow = value;
                OnPropertyChanged("IsAdvancedOptionsShownRightNow");
                SetNextButtonText();
                OnPropertyChanged("NextIsEnabled");
            }
        }

        public ICommand BrowseCommand
        {
            get { return _browseCommand ?? (_browseCommand = new RelayCommand(Browse)); }
        }

        /// <summary>
        /// Lets the user choose the folder of the image; the file name is kept.
        /// </summary>
        private void Browse()
        {
            var folder = DSUtils.BrowseFolder(string.IsNullOrEmpty(ImagePath) ? null : Path.GetDirectoryName(ImagePath));
            if (!string.IsNullOrEmpty(folder))
                ImagePath = Path.Combine(folder, Path.GetFileName(ImagePath ?? ""));
        }

        /// <summary>
        /// Gives the image file the extension of the chosen format.
        /// </summary>
        public void RefreshExtension()
        {
            if (!string.IsNullOrEmpty(ImagePath))
                ImagePath = Path.ChangeExtension(ImagePath, CurrentImageTypeStr);
        }
    }
}
