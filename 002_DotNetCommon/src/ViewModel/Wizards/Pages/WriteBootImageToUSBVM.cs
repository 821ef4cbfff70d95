/*
 * Collects what a bootable USB write needs beyond the drive: the image file, picked through an
 * open dialog limited to bootable image types. The Next check refuses an empty or missing file
 * before the base class's own checks run. Each real change of the path raises NextIsEnabled, so
 * the view checks the Next button again.
 */
using System.IO;
using System.Windows;
using System.Windows.Input;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils.Clases;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;

namespace DotNetCommon.ViewModel.Wizards.Pages
{
    /// <summary>
    /// Page of the bootable USB wizard: the bootable image and the USB drive it is written to.
    /// </summary>
    public class WriteBootImageToUSBVM : USBCollectionDeviceBaseVM
    {
        private string _imagePath;
        private RelayCommand _browseCommand;

        public WriteBootImageToUSBVM(DTWizardBase wizard)
            : base(wizard)
        {
            PageName.TranslationId = 8904;
            PageName.IsUpperCase = true;
        }

        public string ImagePath
        {
            get { return _imagePath; }
            set
            {
                // NextIsEnabled is raised only when SetProperty reports a real change, so the Next
                // button's state is checked again against the new path.
                if (SetProperty(ref _imagePath, value, "ImagePath"))
                    OnPropertyChanged("NextIsEnabled");
            }
        }

        public ICommand BrowseCommand
        {
            get { return _browseCommand ?? (_browseCommand = new RelayCommand(Browse)); }
        }

        private void Browse()
        {
            var files = EngineHelper.ShowOpenDialog(EngineHelper.GetReadImageMask(ImagesType.BootableImages), DTLocalization.GetString(8995));
            // A cancelled dialog (null or no files) leaves the path as it was; if several files
            // come back, only the first is taken.
            if (files != null && files.Count > 0)
                ImagePath = files[0];
        }

        /// <summary>
        /// A USB drive is chosen and the image file is there.
        /// </summary>
        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            // A path that was typed but points to no file fails just as an empty one does, with
            // the same message 8797; the base class's checks run only after this one passes.
            if (string.IsNullOrEmpty(ImagePath) || !File.Exists(ImagePath))
            {
                ErrorText.TranslationId = 8797;
                ErrorMessageImage = MessageBoxImage.Error;
                return false;
            }
            return base.CanMoveToNextPage(resetErrorState, notifyLinkedModel);
        }
    }
}
