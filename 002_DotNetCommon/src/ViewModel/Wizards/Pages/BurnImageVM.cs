/*
 * Collects the image to burn through an open-file dialog and checks it as the page is left, after
 * the disc check and before the base checks. The device list comes from the base class's
 * RefreshDevices.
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
    /// Page of the burn image wizard: the image to burn and the device it is burnt to.
    /// </summary>
    public class BurnImageVM : DeviceInfo
    {
        private string _imagePath;
        private RelayCommand _browseCommand;

        public BurnImageVM(DTWizardBase wizard)
            : base(wizard, true)
        {
            PageName.TranslationId = 8898;
            PageName.IsUpperCase = true;
        }

        public string ImagePath
        {
            get { return _imagePath; }
            set
            {
                if (_imagePath == value) return;
                _imagePath = value;
                OnPropertyChanged("ImagePath");
                // Any change to the path can change whether the page may advance.
                OnPropertyChanged("NextIsEnabled");
            }
        }

        public ICommand BrowseCommand
        {
            // Created on first use, so the view always binds to the same command.
            get { return _browseCommand ?? (_browseCommand = new RelayCommand(Browse)); }
        }

        private void Browse()
        {
            var files = EngineHelper.ShowOpenDialog(EngineHelper.GetReadImageMask(ImagesType.BurnEditAvailiableImages), DTLocalization.GetString(8054));
            // Only the first chosen file is used. A null or empty result keeps the current path.
            if (files != null && files.Count > 0)
                ImagePath = files[0];
        }

        /// <summary>
        /// A device with a disc is chosen and the image file is there.
        /// </summary>
        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            // The disc check runs first, so its error takes priority over a missing image.
            if (!WizardPageValidations.IsBurnToDiscValid(this))
                return false;
            // Checked every time, so an image deleted after it was chosen still blocks the page.
            if (string.IsNullOrEmpty(ImagePath) || !File.Exists(ImagePath))
            {
                ErrorText.TranslationId = 8797;
                ErrorMessageImage = MessageBoxImage.Error;
                return false;
            }
            return base.CanMoveToNextPage(resetErrorState, notifyLinkedModel);
        }

        public override void Refresh()
        {
            RefreshDevices();
        }
    }
}
