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
                if (value == _isHideWizardPanel)
                    return;

                _isHideWizardPanel = value;
                // This dereferences the current wizard before the null check below, so the panel
                // must not be toggled while no wizard is current.
                CurrentWizard.IsCurrentWizardActive = !value;

                // Hiding the panel also drops the current wizard, which clears its active flag
                // through the CurrentWizard setter.
                if (_isHideWizardPanel)
                    CurrentWizard = null;

                OnPropertyChanged("IsHideWizardPanel");
                OnPropertyChanged("VisibilityWizardPanel");
            }
        }

        public Visibility VisibilityWizardPanel => IsHideWizardPanel ? Visibility.Collapsed : Visibility.Visible;
        #endregion

        #region Constructor

        public DTWizardViewModel()
        {
            // The panel starts hidden; opening a wizard sets this to false.
            _isHideWizardPanel = true;

            // The base host shows and hides the panel through these events.
            EventAggregator.OnShowWizardPanel += () => IsHideWizardPanel = false;
            EventAggregator.OnHideWizardPanel += wizard =>
            {
                _isHideWizardPanel = true;
                OnPropertyChanged("IsHideWizardPanel");
            };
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
            CurrentWizard = Wizards[ProjectType.WizardAdvancedMount];
            CurrentWizard.CurrentPage = CurrentWizard.FirstPage;
            // The page-shown hook is called explicitly here before the image path is set, so the
            // wizard is initialised before it receives the path.
            CurrentWizard.OnShowPage(CurrentWizard.CurrentPage);

            ((AdvancedMountWizard)CurrentWizard).SetImagePath(imagePath);
            IsHideWizardPanel = false;
        }

        #endregion
        #region Metods
        /// <summary>
        /// Создает список мастеров.
        /// </summary>
        protected override void CreateWizards()
        {
            // The position of each entry is its ProjectType value; the data and audio image
            // wizards appear twice, created with false and then true.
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
