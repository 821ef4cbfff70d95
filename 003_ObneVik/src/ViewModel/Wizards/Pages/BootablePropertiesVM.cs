/*
 * Backs a wizard page for a disc's boot settings: the emulation type, the load segment as hex text
 * and the sector count as decimal text. When shown, it reads the current values from the data
 * project page of either a data-image or a burn-data-disc wizard. If that project is missing or
 * not bootable, the page skips itself in the direction the user was moving. WPF validation through
 * IDataErrorInfo records each property's result in a shared dictionary, which feeds
 * AllPropertiesValid and, through its change notification, the Next button. CanMoveToNextPage
 * refuses to advance while any recorded result is invalid.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using DotNetCommon;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages;
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using DotNetCommon.ViewModel.Base;
using EngineLib;


namespace ObneVik.ViewModel.Wizards.Pages {
    internal class BootablePropertiesVM : DTWizardPageBaseVM, System.ComponentModel.IDataErrorInfo {
        //
        // visible on GUI
        //
        private string _loadSegment;
        /// <summary>
        /// Hex text without a prefix; OnShowPage fills it from a ushort, so 0x7C0 arrives as "7C0",
        /// and the indexer checks it whenever WPF asks.
        /// </summary>
        public string LoadSegment {
            get { return _loadSegment; }
            set {
                if (_loadSegment == value)
                    return;

                _loadSegment = value;
                OnPropertyChanged("LoadSegment");
            }
        }

        private string _sectorsCount;

        /// <summary>
        /// Decimal sector count as typed; OnShowPage fills it with invariant-culture formatting,
        /// and the indexer validates it.
        /// </summary>
        public string SectorsCount {
            get {
                return _sectorsCount;
            }
            set {
                if (_sectorsCount == value)
                    return;

                _sectorsCount = value;
                OnPropertyChanged("SectorsCount");
            }
        }
        /// <summary>
        /// Data project page of the hosting wizard, looked up again on each OnShowPage; while null,
        /// the page skips itself and CanMoveToNextPage leaves the decision to the base class.
        /// </summary>
        private BurnDataDiscVM _dataProjectPage;

        protected List<ViewModelItem<TEmulationType>> emulationTypesCollection;
        /// <summary>
        /// Built on first read, so this getter never returns null; building the list also selects
        /// its first entry.
        /// </summary>
        public List<ViewModelItem<TEmulationType>> EmulationTypesCollection
        {
            get
            {
                if (emulationTypesCollection == null)
                    CreateEmulationTypesCollection();
                return emulationTypesCollection;
            }
        }

        private void CreateEmulationTypesCollection()
        {
            // The order of entries matters: OnShowPage maps each emulation type to a fixed index,
            // etNoEmulation to 0 through etHardDrive to 4.
            emulationTypesCollection = new List<ViewModelItem<TEmulationType>>();
            //"None, 1.2 Mb (Mode 2 Form 1), 1.4 Mb, 2.8 Mb, Hard Disk"
            emulationTypesCollection.Add(new ViewModelItem<TEmulationType>(8109, TEmulationType.etNoEmulation));
            emulationTypesCollection.Add(new ViewModelItem<TEmulationType>(8110, TEmulationType.et120diskette));
            emulationTypesCollection.Add(new ViewModelItem<TEmulationType>(8111, TEmulationType.et144diskette));
            emulationTypesCollection.Add(new ViewModelItem<TEmulationType>(8112, TEmulationType.et288diskette));
            emulationTypesCollection.Add(new ViewModelItem<TEmulationType>(8113, TEmulationType.etHardDrive));

            // Set through the field, so no change notification is raised here;
            // CurrentEmulationType stays null until the collection is first read.
            currentEmulationType = emulationTypesCollection[0];
        }

        protected ViewModelItem<TEmulationType> currentEmulationType;
        public ViewModelItem<TEmulationType> CurrentEmulationType
        {
            get { return currentEmulationType; }
            set
            {
                if (currentEmulationType == value)
                    return;
                currentEmulationType = value;
                OnPropertyChanged("CurrentEmulationType");
            }
        }

        #region IDataErrorInfo Members

        /// <summary>
        /// Last validation result per property name, true meaning valid. Any name WPF passes to the
        /// indexer gets an entry, not only the two seeded in the constructor.
        /// </summary>
        private Dictionary<string, bool> validProperties;

        /// <summary>
        /// WPF calls this for each bound property with validation enabled; besides returning the
        /// message it updates validProperties and recomputes AllPropertiesValid, so a single
        /// indexer read can change the Next button.
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                string result = null;
                if (propertyName == "LoadSegment")
                {
                    // A null result means valid; any other string is the message shown and marks
                    // the property invalid.
                    result = Validators.ValidateHex(LoadSegment, 4);
                }
                if (propertyName == "SectorsCount")
                {
                    // Text that is not a valid uint, such as "abc" or "-1", is checked as
                    // uint.MaxValue, which is above the 65535 passed here; "70000" parses and is
                    // checked as 70000.
                    result = Validators.ValidateNumeric(uint.TryParse(SectorsCount, out var sectors) ? sectors : uint.MaxValue, 65535);
                }
                
                // Names other than the two checked above leave result null and are recorded as
                // valid.
                if (result == null)
                    validProperties[propertyName] = true;
                else validProperties[propertyName] = false;

                ValidateProperties();

                return result;
            }
        }


        public string Error
        {
            // No object-level error is reported; only the per-property messages from the indexer.
            get { return null; }
        }

        #endregion

        /// <summary>
        /// Starts true to match the two entries seeded as valid in the constructor.
        /// </summary>
        private Boolean allPropertiesValid = true;
        public Boolean AllPropertiesValid
        {
            get { return allPropertiesValid; }
            set
            {
                if (allPropertiesValid == value)
                    return;

                allPropertiesValid = value;
                OnPropertyChanged("AllPropertiesValid");
                // Raises NextIsEnabled too, so bindings on it re-read whenever validity changes.
                OnPropertyChanged("NextIsEnabled");
            }
        }

        /// <summary>
        /// Recomputes the overall flag from all recorded results; the setter raises notifications
        /// only when the flag actually flips.
        /// </summary>
        private void ValidateProperties()
        {
            // If we have an invalid property, we can no longer continue
            if (validProperties.Values.Any(isValid => !isValid))
            {
                AllPropertiesValid = false;
                return;
            }

            AllPropertiesValid = true;
        }


        public BootablePropertiesVM(DTWizardBase wizard) : base(wizard){
            // Both properties start valid so the page is not blocked before WPF first validates
            // them.
            validProperties = new Dictionary<string, bool>();
            validProperties.Add("LoadSegment", true);
            validProperties.Add("SectorsCount", true);
            // Defaults are written to the fields directly, without notifications, before any
            // binding exists.
            _loadSegment = "7C0";
            _sectorsCount = "1";
            PageName.TranslationId = 0;
        }

        public override void OnShowPage()
        {
            // If the wizard is neither of these types, _dataProjectPage keeps whatever an earlier
            // call stored.
            if (this.Wizard is CreateDataImageWizard)
                _dataProjectPage = ((CreateDataImageWizard)Wizard).WriteDataProjectVM;
            if (this.Wizard is BurnDataDiscWizard)
                _dataProjectPage = ((BurnDataDiscWizard) Wizard).WriteDataProjectVM;

            // A missing or non-bootable project makes the page move on at once, forward or back
            // according to the button last pressed; base.OnShowPage is not called in that case.
            if (_dataProjectPage == null || !_dataProjectPage.IsBootable)
            {
                // we will be forced to skip by OnShowPage()
                if (BaseApp.NextPressed)
                    this.Wizard.MoveNextCommand.Execute(null);
                else if (BaseApp.PreviousPressed)
                    this.Wizard.MovePreviousCommand.Execute(null);
            }
            else
            {
                TEmulationType emulationType;
                ushort loadSegment;
                ushort sectorsCount;
                // Boot parameters come from the project tree as numbers and are converted below
                // into the page's list item and text forms.
                _dataProjectPage.ProjectTree.GetBootParameters(out emulationType, out loadSegment, out sectorsCount);
                // The indices must match the order in CreateEmulationTypesCollection; reading
                // EmulationTypesCollection builds the list if needed. An enum value outside these
                // five throws.
                switch (emulationType)
                {
                    case TEmulationType.etNoEmulation:
                        CurrentEmulationType = EmulationTypesCollection[0];
                        break;
                    case TEmulationType.et120diskette:
                        CurrentEmulationType = EmulationTypesCollection[1];
                        break;
                    case TEmulationType.et144diskette:
                        CurrentEmulationType = EmulationTypesCollection[2];
                        break;
                    case TEmulationType.et288diskette:
                        CurrentEmulationType = EmulationTypesCollection[3];
                        break;
                    case TEmulationType.etHardDrive:
                        CurrentEmulationType = EmulationTypesCollection[4];
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // Hex without prefix or padding: 0x7C0 becomes "7C0", 0 becomes "0".
                LoadSegment = loadSegment.ToString("X");
                SectorsCount = sectorsCount.ToString(CultureInfo.InvariantCulture);
                base.OnShowPage();
            }
        }
        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            // The validity check applies only to a bootable project; otherwise the decision is
            // left entirely to the base class.
            if (_dataProjectPage != null && _dataProjectPage.IsBootable)
            {
                if (!AllPropertiesValid)
                {
                    ErrorText.TranslationId = 8510; //"One or more boot properties are not valid";
                    return false;
                }
            }
            
            return base.CanMoveToNextPage(resetErrorState, notifyLinkedModel);
        }

        public override System.Windows.Style NextButtonStyle
        {
            get
            {
                // TryFindResource returns null when the key is not found, and the as cast yields
                // null for a non-Style resource, so this property can be null.
                return System.Windows.Application.Current.TryFindResource("ButtonOrange") as Style;
            }
        }
    }
}
