/*
 * Builds the list of images to convert, the output format and the destination folder for the
 * convert wizard. Add sends each picked file through the ImagePath setter, which drops empty and
 * duplicate paths. Remove takes out the selected entry. Browse replaces the folder only when one
 * is returned. Changes to the list or the folder re-raise NextIsEnabled, and CanMoveToNextPage
 * requires at least one image and a valid existing folder before the base checks.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using JalraLia.NET.Common.Engine;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils;
using JalraLia.NET.Common.Utils.Clases;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Base;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;

namespace DotNetCommon.ViewModel.Wizards.Pages
{
    /// <summary>
    /// Page of the convert image wizard: the images to convert, the format they are converted to
    /// and the folder the converted images go to.
    /// </summary>
    public class ConverterParamsVM : DTWizardPageBaseVM
    {
        private ViewModelItem<ImageType> _currentImageType;
        private string _targetFolder;
        private string _selectedItem;
        private RelayCommand _addCommand;
        private RelayCommand _removeCommand;
        private RelayCommand _browseCommand;

        public ConverterParamsVM(DTWizardBase wizard)
            : base(wizard)
        {
            PageName.TranslationId = 8892;
            PageName.IsUpperCase = true;
            SourceItemsCollection = new ObservableCollection<string>();
            AvailableImageTypes = new ObservableCollection<ViewModelItem<ImageType>>
            {
                new ViewModelItem<ImageType>("MDX", ImageType.MDX),
                new ViewModelItem<ImageType>("MDS", ImageType.MDS),
                new ViewModelItem<ImageType>("ISO", ImageType.ISO)
            };
            // MDX, the first entry, is the default format.
            _currentImageType = AvailableImageTypes[0];
            // Starts in the images folder from the settings.
            _targetFolder = Settings.ImagesCustomFolder;
        }

        public ObservableCollection<string> SourceItemsCollection { get; private set; }

        /// <summary>
        /// The image chosen last; setting one adds it to the images to convert.
        /// </summary>
        public string ImagePath
        {
            // Returns the most recently added image, or null when the list is empty.
            get { return SourceItemsCollection.Count > 0 ? SourceItemsCollection[SourceItemsCollection.Count - 1] : null; }
            set
            {
                // Uses an exact string match, so adding "a.iso" twice keeps a single entry; null
                // and empty values are ignored.
                if (string.IsNullOrEmpty(value) || SourceItemsCollection.Contains(value)) return;
                SourceItemsCollection.Add(value);
                OnPropertyChanged("ImagePath");
                OnPropertyChanged("NextIsEnabled");
            }
        }

        public string SelectedItem
        {
            get { return _selectedItem; }
            set { SetProperty(ref _selectedItem, value, "SelectedItem"); }
        }

        public ObservableCollection<ViewModelItem<ImageType>> AvailableImageTypes { get; private set; }

        public ViewModelItem<ImageType> CurrentImageType
        {
            get { return _currentImageType; }
            set { SetProperty(ref _currentImageType, value, "CurrentImageType"); }
        }

        /// <summary>
        /// The extension of the chosen format: "mdx", "mds", "iso".
        /// </summary>
        public string CurrentImageTypeStr
        {
            // Lowercases the enum name: ImageType.ISO gives "iso". This is used as the extension
            // of the converted file.
            get { return CurrentImageType.Value.ToString().ToLowerInvariant(); }
        }

        public string TargetFolder
        {
            get { return _targetFolder; }
            set
            {
                // NextIsEnabled is raised only when SetProperty returns true for a change.
                if (SetProperty(ref _targetFolder, value, "TargetFolder"))
                    OnPropertyChanged("NextIsEnabled");
            }
        }

        public ICommand AddCommand
        {
            get { return _addCommand ?? (_addCommand = new RelayCommand(Add)); }
        }

        public ICommand RemoveCommand
        {
            get { return _removeCommand ?? (_removeCommand = new RelayCommand(Remove)); }
        }

        public ICommand BrowseCommand
        {
            get { return _browseCommand ?? (_browseCommand = new RelayCommand(Browse)); }
        }

        private void Add()
        {
            var files = EngineHelper.ShowOpenDialog(EngineHelper.GetReadImageMask(ImagesType.AllDiscImages), DTLocalization.GetString(8602));
            // A null result leaves the list unchanged. Every returned file then goes through the
            // ImagePath setter, so duplicates are skipped.
            if (files == null) return;
            foreach (var file in files)
                ImagePath = file;
        }

        private void Remove()
        {
            // Does nothing when no entry is selected.
            if (SelectedItem == null) return;
            SourceItemsCollection.Remove(SelectedItem);
            OnPropertyChanged("NextIsEnabled");
        }

        private void Browse()
        {
            var folder = DSUtils.BrowseFolder(TargetFolder);
            // An empty or null result keeps the current folder.
            if (!string.IsNullOrEmpty(folder))
                TargetFolder = folder;
        }

        /// <summary>
        /// There is an image to convert and a folder to put the converted images in.
        /// </summary>
        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            // An empty list is reported before the folder is checked.
            if (SourceItemsCollection.Count == 0)
            {
                ErrorText.TranslationId = 8797;
                ErrorMessageImage = MessageBoxImage.Error;
                return false;
            }
            if (!WizardPageValidations.IsDirectoryPathParamsValidAndExists(this, true, TargetFolder))
                return false;
            return base.CanMoveToNextPage(resetErrorState, notifyLinkedModel);
        }
    }
}
