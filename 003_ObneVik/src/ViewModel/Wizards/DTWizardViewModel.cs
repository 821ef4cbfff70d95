/*
 * Hosts the application's wizards and the tools side bar that opens them. CreateWizards builds a
 * dictionary of wizards keyed by WizardType. The static Tools table gives every tool its group and
 * tile image, and RefreshCurrentFilter copies the tools of CurrentFilter into FilteredWizards for
 * binding. Catalog tiles carry ActivateWizardCommand, and CreateAdvancedMountWizard opens the
 * mount wizard directly; both set CurrentWizard, and the panel is then shown through
 * IsHideWizardPanel. The panel starts hidden, the event aggregator's events show and hide it, and
 * DestroyWizard hides it before removing a wizard from the host.
 */
using System;
using System.Windows;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Base;
using DotNetCommon.ViewModel.Wizards;
using DotNetCommon.ViewModel.Wizards.Base;
using JalraLia.NET.Common.Utils.Clases;
using ObneVik.MainWindow;

namespace ObneVik.ViewModel.Wizards
{
    public class DTWizardViewModel : DTWizardHostBase
    {
        #region Fields

        /// <summary>
        /// True while the wizard panel is hidden; the constructor starts it at true.
        /// </summary>
        private bool _isHideWizardPanel;

        #endregion

        #region Properties

        public bool IsHideWizardPanel
        {
            get
            {
                return _isHideWizardPanel;
            }

            set
            {
                // Returns early when the value is unchanged, so showing an already visible panel
                // leaves the current wizard untouched.
                if (value == _isHideWizardPanel)
                    return;

                _isHideWizardPanel = value;
                // Needs a current wizard whenever the value changes: the wizard is marked active
                // while the panel shows and inactive when it hides.
                CurrentWizard.IsCurrentWizardActive = !value;

                // Hiding also drops the current wizard, so CurrentWizard has to be assigned again
                // before the panel is next shown.
                if (_isHideWizardPanel)
                    CurrentWizard = null;

                OnPropertyChanged("IsHideWizardPanel");
                // VisibilityWizardPanel is computed from this flag, so its change is raised here
                // too.
                OnPropertyChanged("VisibilityWizardPanel");
            }
        }

        public Visibility VisibilityWizardPanel => IsHideWizardPanel ? Visibility.Collapsed : Visibility.Visible;
        #endregion

        #region Constructor

        public DTWizardViewModel()
        {
            // Set through the field so the setter's handling of the current wizard does not run
            // during construction.
            _isHideWizardPanel = true;

            // The base host shows and hides the panel through these events.
            EventAggregator.OnShowWizardPanel += () => IsHideWizardPanel = false;
            // Marks the panel hidden without going through the setter, so CurrentWizard stays set
            // and its active flag is not changed.
            EventAggregator.OnHideWizardPanel += wizard =>
            {
                _isHideWizardPanel = true;
                OnPropertyChanged("IsHideWizardPanel");
            };
            // CurrentFilter starts at wfAll, so this first fill lists all 19 tools in the order of
            // Tools.
            RefreshCurrentFilter();
        }

        #endregion

        #region IDTWizardAndCommand
        /// <summary>
        /// Запускает мастер монтирования образа
        /// </summary>
        /// <param name="imagePath"></param>
        public void CreateAdvancedMountWizard(string imagePath)
        {
            // Wizards is indexed by ProjectType. CurrentWizard is assigned first because the
            // IsHideWizardPanel setter at the end uses it.
            CurrentWizard = Wizards[ProjectType.WizardAdvancedMount];
            // Restarts at the first page and shows it, so a wizard opened again does not resume on
            // the page where it was left.
            CurrentWizard.CurrentPage = CurrentWizard.FirstPage;
            CurrentWizard.OnShowPage(CurrentWizard.CurrentPage);

            ((AdvancedMountWizard)CurrentWizard).SetImagePath(imagePath);
            // If the panel was hidden, this marks the wizard active; if it was already visible,
            // the setter returns at once.
            IsHideWizardPanel = false;
        }

        /// <summary>
        /// Takes a wizard the host created on demand (the backup wizards) out of the host.
        /// </summary>
        public void DestroyWizard(DTWizardBase wizard)
        {
            // Hiding first deactivates the wizard and clears CurrentWizard, so the host no longer
            // points at the wizard being destroyed.
            if (CurrentWizard == wizard)
                IsHideWizardPanel = true;

            // _wizards is keyed by WizardType, so the entry is dropped by key before the wizard's
            // own Destroy is called.
            _wizards.Remove(wizard.WizardType);
            wizard.Destroy();
        }

        #endregion

        #region Tools list

        /// <summary>
        /// The groups of the tools side bar; wfAll shows every tool, wfFavorits the favourites.
        /// </summary>
        public enum WizardFilter
        {
            /// <summary>
            /// Enum.GetValues returns these values in declared order, so Filters lists the groups
            /// in this order.
            /// </summary>
            wfAll,
            wfFavorits,
            wfMount,
            wfCreate,
            wfEdit,
            wfGrab,
            wfBurn,
            wfProtect,
            wfStore,
            wfConnect,
            wfAdjust
        }

        /// <summary>
        /// Every tool of the list: its wizard, its group and its tile image.
        /// </summary>
        private static readonly (ProjectType Type, WizardFilter Filter, string Image)[] Tools =
        {
            (ProjectType.AdvancedMount, WizardFilter.wfMount, "IcoWizardMountImage"),
            (ProjectType.CreateDataImage, WizardFilter.wfCreate, "IcoWizardDataImage"),
            (ProjectType.CreateAudioImage, WizardFilter.wfCreate, "IcoWizardAudioImage"),
            (ProjectType.CreateVHD, WizardFilter.wfCreate, "IcoWizardAddVHD"),
            (ProjectType.CreateRAMDisc, WizardFilter.wfCreate, "IcoWizardCreateRAM"),
            (ProjectType.ConvertImage, WizardFilter.wfEdit, "IcoWizardConvertImage"),
            (ProjectType.EditDataImage, WizardFilter.wfEdit, "IcoWizardDataImage"),
            (ProjectType.EditAudioImage, WizardFilter.wfEdit, "IcoWizardAudioImage"),
            (ProjectType.GrabImage, WizardFilter.wfGrab, "IcoWizardGrabDisc"),
            (ProjectType.BurnImage, WizardFilter.wfBurn, "IcoWizardBurnImage"),
            (ProjectType.BurnData, WizardFilter.wfBurn, "IcoWizardBurnData"),
            (ProjectType.BurnAudio, WizardFilter.wfBurn, "IcoWizardBurnAudio"),
            (ProjectType.CopyDisc, WizardFilter.wfBurn, "IcoWizardCopy"),
            (ProjectType.EraseDisc, WizardFilter.wfBurn, "IcoWizardEraseDisc"),
            (ProjectType.WriteImageUSB, WizardFilter.wfBurn, "IcoWizardBootableUSB"),
            (ProjectType.WriteProtectedData, WizardFilter.wfProtect, "IcoWizardProtectUSB"),
            (ProjectType.CreateTrueCryptImage, WizardFilter.wfStore, "IcoWizardAddTrueCrypt"),
            (ProjectType.WritableROM, WizardFilter.wfAdjust, "IcoWizardCreateWritable"),
            (ProjectType.ScanThisPC, WizardFilter.wfAdjust, "IcoWizardImageCatalog")
        };

        /// <summary>
        /// Static, so every host instance shares one favourites set; IsFavorite is queried with the
        /// integer value of the ProjectType.
        /// </summary>
        public static ToolsFavorites FavoriteTools = new ToolsFavorites();

        /// <summary>
        /// Starts at wfAll. SetFilterCommand changes it and then rebuilds FilteredWizards.
        /// </summary>
        public Wrapper<WizardFilter> CurrentFilter { get; } = new Wrapper<WizardFilter>(WizardFilter.wfAll);

        public IEnumerable<WizardFilter> Filters => Enum.GetValues(typeof(WizardFilter)).Cast<WizardFilter>();

        /// <summary>
        /// The tools of the current filter.
        /// </summary>
        public ObservableCollection<FilteredWizard> FilteredWizards { get; } = new ObservableCollection<FilteredWizard>();

        /// <summary>
        /// Null until MainCatalogItems is first read; after that the same list is returned and is
        /// never rebuilt.
        /// </summary>
        private List<MainCatalogItem> _mainCatalogItems;
        /// <summary>
        /// One tile per tool; built on first read, when the application resources are there.
        /// </summary>
        public List<MainCatalogItem> MainCatalogItems => _mainCatalogItems ?? (_mainCatalogItems = Tools.Select(tool =>
            new MainCatalogItem(EngineHelper.GetWizardPageSmallNameStringConstByWizardType(tool.Type),
                EngineHelper.GetWizardPageDescriptionStringConstByWizardType(tool.Type), ActivateWizardCommand, tool.Type, tool.Image)).ToList());

        private RelayCommand<WizardFilter> _setFilterCommand;
        /// <summary>
        /// The command parameter is the filter to select. Setting the value alone does not refill
        /// the list, which is why the refresh call follows.
        /// </summary>
        public ICommand SetFilterCommand => _setFilterCommand ?? (_setFilterCommand = new RelayCommand<WizardFilter>(filter =>
        {
            CurrentFilter.Value = filter;
            RefreshCurrentFilter();
        }));

        /// <summary>
        /// Created once on first read and shared by every catalog tile, whose ProjectType becomes
        /// the parameter.
        /// </summary>
        private RelayCommand<ProjectType> _activateWizardCommand;
        /// <summary>
        /// Opens the wizard whose ProjectType is the command parameter.
        /// </summary>
        public ICommand ActivateWizardCommand => _activateWizardCommand ?? (_activateWizardCommand = new RelayCommand<ProjectType>(projectType =>
        {
            ActivateExistingWizard(projectType);
            CurrentWizard.CurrentPage.Model.OnShowPage();
        }));

        public void RefreshCurrentFilter()
        {
            // Rebuilds from scratch: one Clear, then one Add per matching tool, in the order of
            // Tools.
            FilteredWizards.Clear();
            foreach (var tool in Tools)
            {
                // A tool is kept under wfAll, under its own group, or under wfFavorits when it is
                // marked favourite. For example, wfCreate keeps the four create tools and wfBurn
                // keeps six.
                if (CurrentFilter.Value == WizardFilter.wfAll || tool.Filter == CurrentFilter.Value ||
                    (CurrentFilter.Value == WizardFilter.wfFavorits && FavoriteTools.IsFavorite((int)tool.Type)))
                    FilteredWizards.Add(new FilteredWizard(tool.Type, this));
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Создает список мастеров.
        /// </summary>
        protected override void CreateWizards()
        {
            // Each wizard is keyed by its WizardType; the data and audio image wizards appear
            // twice, created with false (create) and then true (edit).
            _wizards = new List<DTWizardBase>
                           {
                               new BurnImageWizard(this),
                               new MakeDiscImageWizard(this),
                               new CopyDiscWizard(this),
                               new EraseDiscWizard(this),
                               new CreateVHDWizard(this),
                               new ConverterWizard(this),
                               new BurnDataDiscWizard(this),
                               new ProtectedDataWizard(this),
                               new BurnAudioDiscWizard(this),
                               new AdvancedMountWizard(this),
                               new CreateRAMDiscWizard(this),
                               new WriteBootImageToUSBWizard(this),
                               new CreateTrueCryptImageWizard(this),
                               new WritebleROMWizard(this),
                               new CreateDataImageWizard(this, false),
                               new CreateAudioImageWizard(this, false),
                               new CreateDataImageWizard(this, true),
                               new CreateAudioImageWizard(this, true),
                               new ScanThisPCWizard(this)
                           }.ToDictionary(wizard => wizard.WizardType);
        }
        #endregion
    }
}
