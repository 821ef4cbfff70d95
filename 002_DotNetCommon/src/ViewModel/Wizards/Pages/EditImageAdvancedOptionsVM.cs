using System.IO;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;

namespace DotNetCommon.ViewModel.Wizards.Pages
{
    /// <summary>
    /// Page of a created or edited image: the file the project is saved to. The image's format
    /// follows the file's extension.
    /// </summary>
    public class EditImageAdvancedOptionsVM : DTWizardPageBaseVM
    {
        private string _imagePath;

        public EditImageAdvancedOptionsVM(DTWizardBase wizard, string imageType)
            : base(wizard)
        {
            _imagePath = EngineHelper.GetUniqueFileName(Settings.ImagesCustomFolder + "NewImage." + imageType);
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

        /// <summary>
        /// The extension of the image file: "iso", "mds"...
        /// </summary>
        public string CurrentImageTypeStr
        {
            get { return Path.GetExtension(ImagePath ?? "").TrimStart('.').ToLowerInvariant(); }
        }

        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            if (!base.CanMoveToNextPage(resetErrorState, notifyLinkedModel))
                return false;
            return WizardPageValidations.IsDirectoryPathParamsValidAndExists(this, false, Path.GetDirectoryName(ImagePath ?? ""));
        }
    }
}
