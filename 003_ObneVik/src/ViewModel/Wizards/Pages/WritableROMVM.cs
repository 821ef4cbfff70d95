/*
 * Keeps the image path and the disc type of a new writable drive, starting with a generated name
 * in the custom images folder and the first listed disc type. Setting ImagePath raises a change
 * notice for NextIsEnabled only on a real change, and Browse replaces only the folder part of the
 * path. WritebleROMWizard reads ImagePath and CurrentDiscType when its progress page is entered
 * with Next. CanMoveToNextPage runs WizardPageValidations on the path before the base checks.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using DotNetCommon.Enums;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Base;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using JalraLia.NET.Common.Utils;
using JalraLia.NET.Common.Utils.Clases;
using System.IO;

namespace ObneVik.ViewModel.Wizards.Pages
{
    /// <summary>
    /// Page of the writable ROM wizard: the image file that keeps the disc of the writable
    /// virtual drive, and the type of that disc.
    /// </summary>
    internal class WritableROMVM : DTWizardPageBaseVM
    {
        private string _imagePath;
        private ViewModelItem<DiscType> _currentDiscType;
        private RelayCommand _browseCommand;

        public WritableROMVM(DTWizardBase wizard) : base(wizard)
        {
            PageName.TranslationId = 8885;
            PageName.IsUpperCase = true;
            // Each DiscType value becomes an item shown by its Description attribute, in order of
            // the numeric values. Every value must carry that attribute, since element 0 of the
            // attribute array is read directly.
            DiscTypes = new ObservableCollection<ViewModelItem<DiscType>>(
                Enum.GetValues(typeof(DiscType)).Cast<DiscType>().Select(t => new ViewModelItem<DiscType>(
                    ((DescriptionAttribute)typeof(DiscType).GetField(t.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false)[0]).Description, t)));
            // Set on the field, so no change notice is raised during construction.
            _currentDiscType = DiscTypes.First();
            // The folder and the name are joined by plain concatenation, so the folder text must
            // end with a path separator.
            _imagePath = EngineHelper.GetUniqueFileName(Settings.ImagesCustomFolder + "NewImage.mdx");
        }

        public string ImagePath
        {
            get => _imagePath;
            set
            {
                // SetProperty returns true only on a real change, so setting an equal path raises
                // no NextIsEnabled notice.
                if (SetProperty(ref _imagePath, value, nameof(ImagePath)))
                    OnPropertyChanged(nameof(NextIsEnabled));
            }
        }

        public ObservableCollection<ViewModelItem<DiscType>> DiscTypes { get; private set; }

        public ViewModelItem<DiscType> CurrentDiscType
        {
            get => _currentDiscType;
            set => SetProperty(ref _currentDiscType, value, nameof(CurrentDiscType));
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
            // Browsing starts at the folder of the current path; an empty path passes null
            // instead.
            var folder = DSUtils.BrowseFolder(string.IsNullOrEmpty(ImagePath) ? null : Path.GetDirectoryName(ImagePath));
            if (!string.IsNullOrEmpty(folder))
                ImagePath = EngineHelper.GetUniqueFileName(Path.Combine(folder, Path.GetFileName(ImagePath ?? "")));
        }

        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            // If the path checks fail, the base checks are not run.
            if (!WizardPageValidations.IsPathParamsValid(this))
                return false;
            return base.CanMoveToNextPage(resetErrorState, notifyLinkedModel);
        }
    }
}
