using System.IO;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;

namespace DotNetCommon.ViewModel.Wizards.Pages
{
    /// <summary>
    /// Page of a created or edited image: the file the project is saved to, or, first in the
    /// edit wizards, the image to edit. The image's format follows the file's extension.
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
        /// The page chooses an existing image to edit rather than the file to save to.
        /// </summary>
        public bool IsImageToEdit { get; set; }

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
            if (!WizardPageValidations.IsPathParamsValid(this))
                return false;
            if (IsImageToEdit && !File.Exists(ImagePath))
            {
                ErrorText.TranslationId = 8797;
                ErrorMessageImage = System.Windows.MessageBoxImage.Error;
                return false;
            }
            return WizardPageValidations.IsDirectoryPathParamsValidAndExists(this, false, Path.GetDirectoryName(ImagePath));
        }

        /// <summary>
        /// The image to edit opens in the edit wizard of its kind (data or audio), on its project
        /// page.
        /// </summary>
        public override bool MoveNextPageCommandExecute()
        {
            if (!IsImageToEdit)
                return base.MoveNextPageCommandExecute();
            if (CanMoveToNextPage())
                Wizard.WizardModel.CreateEditImageWizard(ImagePath, Wizard.WizardType);
            return false;
        }
    }
}
