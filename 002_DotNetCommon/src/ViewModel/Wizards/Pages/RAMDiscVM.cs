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
    /// Page of the RAM disk wizard: the size of an empty disk, or the image it is loaded from.
    /// </summary>
    public class RAMDiscVM : DTWizardPageBaseVM
    {
        private string _imagePath;
        private string _sizeInMB = "512";
        private RelayCommand _browseCommand;

        public RAMDiscVM(DTWizardBase wizard)
            : base(wizard)
        {
            PageName.TranslationId = 8895;
            PageName.IsUpperCase = true;
        }

        /// <summary>
        /// The image the disk is loaded from; empty for an empty disk.
        /// </summary>
        public string ImagePath
        {
            get { return _imagePath; }
            set
            {
                if (SetProperty(ref _imagePath, value, "ImagePath"))
                    OnPropertyChanged("NextIsEnabled");
            }
        }

        public string SizeInMB
        {
            get { return _sizeInMB; }
            set
            {
                if (SetProperty(ref _sizeInMB, value, "SizeInMB"))
                    OnPropertyChanged("NextIsEnabled");
            }
        }

        public ICommand BrowseCommand
        {
            get { return _browseCommand ?? (_browseCommand = new RelayCommand(Browse)); }
        }

        private void Browse()
        {
            var files = EngineHelper.ShowOpenDialog(EngineHelper.GetReadImageMask(ImagesType.AllImagesAndVhd), DTLocalization.GetString(8895));
            if (files != null && files.Count > 0)
                ImagePath = files[0];
        }

        /// <summary>
        /// The size in MB of an empty disk; 0 when the text is no positive number.
        /// </summary>
        public long GetSizeInMB()
        {
            long size;
            return long.TryParse(SizeInMB, out size) && size > 0 ? size : 0;
        }

        /// <summary>
        /// An image that is there, or without one a positive size.
        /// </summary>
        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            if (!string.IsNullOrEmpty(ImagePath) ? !File.Exists(ImagePath) : GetSizeInMB() == 0)
            {
                ErrorText.TranslationId = string.IsNullOrEmpty(ImagePath) ? 8795 : 8797;
                ErrorMessageImage = MessageBoxImage.Error;
                return false;
            }
            return base.CanMoveToNextPage(resetErrorState, notifyLinkedModel);
        }
    }
}
