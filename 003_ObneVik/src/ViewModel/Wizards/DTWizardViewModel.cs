using System;
using System.Windows;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Specialized;
using ObneVik.Analytics;
using EngineLib;
using ObneVik.Utils;
using ObneVik.View.Wizards;
using ObneVik.ViewModel.Base;
using ObneVik.ViewModel.MyImages;
using DotNetCommon.ViewModel.Wizards.Base;
using ObneVik.ViewModel.Wizards.Pages;
using BaseApp;
using Image = BaseApp.Image;
using ObneVik.View.SecondaryWindows;

namespace ObneVik.ViewModel.Wizards
{
    public class DTWizardViewModel : NotifyPropertyChangedObject
    {
        #region Fields

        /// <summary>
        /// список всех мастеров.
        /// </summary>
        private List<DTWizardBase> _wizards;

        /// <summary>
        /// Текущий мастер. Не всегда определен. Важен во время создания мастера.
        /// Устанавливается активным дочерним окном.
        /// </summary>
        private DTWizardBase _currentWizard;

        private bool _isHideWizardPanel;

        #endregion

        #region Properties

        /// <summary>
        /// Список всех мастеров DTUltra.
        /// </summary>
        public List<DTWizardBase> Wizards
        {
            get
            {
                // The list is built on first read, so every wizard instance is shared for the life
                // of this view model.
                if (_wizards == null)
                    CreateWizards();

                return _wizards;
            }
        }

        /// <summary>
        /// Текущий мастер. Не всегда определен. Важен во время создания мастера.
        /// </summary>
        public DTWizardBase CurrentWizard
        {
            get { return _currentWizard; }
            set
            {
                // Re-assigning the same wizard is a no-op, so the wizard-changed event fires only
                // on a real switch.
                if (Equals(value, _currentWizard))
                    return;

                // The previous wizard is deactivated before the new one is activated, so at most
                // one wizard is active at a time.
                if (_currentWizard != null)
                    _currentWizard.IsCurrentWizardActive = false;

                _currentWizard = value;

                if (_currentWizard != null)
                {
                    _currentWizard.IsCurrentWizardActive = true;
                    EventAggregator.FireWizardChanged(_currentWizard.WizardType.ToString());
                }
                    

                OnPropertyChanged("CurrentWizard");
            }
        }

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
                _currentWizard.IsCurrentWizardActive = !value;

                // Hiding the panel also drops the current wizard, which clears its active flag
                // through the CurrentWizard setter.
                if (_isHideWizardPanel)
                    CurrentWizard = null;

                OnPropertyChanged("IsHideWizardPanel");
                OnPropertyChanged("VisibilityWizardPanel");
            }
        }
        #endregion

        #region Constructor

        public DTWizardViewModel()
        {
            // The panel starts hidden; opening a wizard sets this to false.
            _isHideWizardPanel = true;
        }

        #endregion

        #region IDTWizardAndCommand
        /// <summary>
        /// Делает мастер активным по его типу без какой либо дополнительной инициализации
        /// Исключение: CreateBootableImageWizard, BurnImageWizard.
        /// </summary>
        /// <param name="projectType"></param>
        public void ActivateExistingWizard(ProjectType projectType)
        {
            // The wizard is looked up by the numeric value of the enum, so the ProjectType order
            // must match the order of the list in CreateWizards exactly.
            CurrentWizard = Wizards[(int)projectType];

            // A wizard keeps its page between activations; only a wizard never shown starts at its
            // first page.
            if (CurrentWizard.CurrentPage == null)
                CurrentWizard.CurrentPage = CurrentWizard.Pages[0];

            IsHideWizardPanel = false;
        }

        public void ActivateExistingWizard(DTWizardBase wizard)
        {
            CurrentWizard = wizard;

            if (CurrentWizard.CurrentPage == null)
                CurrentWizard.CurrentPage = CurrentWizard.Pages[0];

            IsHideWizardPanel = false;
        }

        /// <summary>
        /// Запускает мастер записи с возможностью указать образ для записи
        /// </summary>
        /// <param name="imagePath"></param>
        public void CreateBurnWizard(string imagePath)
        {
            DTWizardBase tmp = Wizards[(int)ProjectType.WizardBurnImage];

            // A wizard with work in progress is not reset; the user is told it is busy and the
            // running project stays untouched.
            if (tmp.CanClose())
            {
                CurrentWizard = tmp;
                CurrentWizard.CurrentPage = CurrentWizard.FirstPage;

                ((BurnImageVM)CurrentWizard.FirstPage.Model).ImagePath = imagePath;
                IsHideWizardPanel = false;
            }
            else
                DTMessageBox.Show(Localization.GetString(8825).Replace("{0}", Localization.GetString(8054)), MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }
        
        /// <summary>
        /// Запускает Мастер сканирования папок и файлов
        /// </summary>
        public void CreateScanThisPCWizard()
        {
            DTWizardBase tmp = Wizards[(int)ProjectType.WizardScanThisPC]; 

            if (tmp.CanClose())
            {
                CurrentWizard = tmp;
                CurrentWizard.CurrentPage = CurrentWizard.FirstPage;
                IsHideWizardPanel = false;
            }
            else
                DTMessageBox.Show(Localization.GetString(8825).Replace("{0}", Localization.GetString(9040)), MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }

        /// <summary>
        /// Запускает Мастер Конвертации образов
        /// </summary>
        public void CreateConvertWizard(StringCollection imagesPath)
        {
            DTWizardBase tmp = Wizards[(int)ProjectType.WizardConvertImage];   
            
            if (tmp.CanClose())
            {
                CurrentWizard = tmp;
                CurrentWizard.CurrentPage = CurrentWizard.FirstPage;
                
                ((ConverterParamsVM)CurrentWizard.FirstPage.Model).SourceItemsCollection.Clear();

                // Each path is assigned one at a time, relying on the ImagePath setter to add it
                // to the source collection cleared above.
                foreach (string imagePath in imagesPath)
                {
                    ((ConverterParamsVM)CurrentWizard.FirstPage.Model).ImagePath = imagePath;
                }

                IsHideWizardPanel = false;
            }
            else
                DTMessageBox.Show(Localization.GetString(8825).Replace("{0}", Localization.GetString(8602)), MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }
        public void CreateEditImageWizard(string imagePath)
        {
            IImageInfo imageInfo;
            BaseApp.daemonEngine.GetImageInfo(imagePath, out imageInfo);
            // A zero audio length selects the data-image editor; any audio length selects the
            // audio-image editor.
            bool IsAudioType = imageInfo.GetMediaInfo().GetAudioLen() == 0;
            var projectType = IsAudioType ? ProjectType.WizardReEditDataImage : ProjectType.WizardReEditAudioImage;
            DTWizardBase tmp = Wizards[(int)projectType];
            
            // The open event is sent even when the wizard turns out to be busy and is not shown.
            SenderGoogleAnalytics.SendMessageEvent("Wizards", projectType.ToString(), "Opened", 0);

            if (tmp.CanClose())
            {
                CurrentWizard = tmp;
                CurrentWizard.CurrentPage = CurrentWizard.FirstPage;

                if (tmp is CreateDataImageWizard)
                {
                    var _currentWizard = CurrentWizard as CreateDataImageWizard;
                    _currentWizard.WriteDataProjectVM.Clear();
                    _currentWizard.WriteDataProjectVM.OnImageImport(imagePath, isAddToImage: true);
                    
                    // The advanced-options page is found by its model type, so the data-image
                    // wizard must contain exactly such a page or First throws.
                    var _editImageAdvancedOptionsVM = (EditImageAdvancedOptionsVM)CurrentWizard.Pages.First(i => i.Model is EditImageAdvancedOptionsVM).Model;
                    _editImageAdvancedOptionsVM.CurrentPlannedOperationFinished = false;
                    _editImageAdvancedOptionsVM.ImagePath = EngineHelper.AddChangeExtension(imagePath, _editImageAdvancedOptionsVM.CurrentImageTypeStr);
                }

                if (tmp is CreateAudioImageWizard)
                {
                    var _currentWizard = CurrentWizard as CreateAudioImageWizard;
                    StringCollection imagesPath = new StringCollection() { imagePath };
                    _currentWizard._audioProjectVM.Clear();
                    _currentWizard._audioProjectVM.AddFiles(0, imagesPath);

                    // For the audio wizard the options model is reached through the first page's
                    // linked model instead of a page search.
                    EditImageAdvancedOptionsVM _editImageAdvancedOptionsVM = (EditImageAdvancedOptionsVM)CurrentWizard.CurrentPage.Model.LinkedViewModelVM;
                    _editImageAdvancedOptionsVM.ImagePath = EngineHelper.AddChangeExtension(imagePath, _editImageAdvancedOptionsVM.CurrentImageTypeStr);
                }

                IsHideWizardPanel = false;
            }
            else
                DTMessageBox.Show(Localization.GetString(8825).Replace("{0}", Localization.GetString(8826)), MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }
        
        /// <summary>
        /// Запускает мастер монтирования образа
        /// </summary>
        /// <param name="imagePath"></param>
        public void CreateAdvancedMountWizard(string imagePath)
        {
            CurrentWizard = Wizards[(int)ProjectType.WizardAdvancedMount];
            CurrentWizard.CurrentPage = CurrentWizard.FirstPage;
            // The page-shown hook is called explicitly here before the image path is set, so the
            // wizard is initialised before it receives the path.
            CurrentWizard.OnShowPage(CurrentWizard.CurrentPage);

            ((AdvancedMountWizard)CurrentWizard).SetImagePath(imagePath);
            IsHideWizardPanel = false;
        }

        /// <summary>
        /// Запускает мастер создания RAM диска
        /// </summary>
        /// <param name="imagePath"></param>
        public void CreateRamWizard(string imagePath)
        {
            var ram = (CreateRAMDiscWizard)Wizards[(int)ProjectType.WizardCreateRamDisc];

            CurrentWizard = ram;
            // The panel is shown only when the silent creation returns 1; otherwise the RAM wizard
            // becomes current but stays hidden.
            if (ram.TryCreateRamSilent(imagePath) == 1)
                IsHideWizardPanel = false;
        }

        /// <summary>
        /// Проверяет мастера на возможность закрытия
        /// </summary>
        /// <returns></returns>
        public bool RequestClose()
        {
            // If no wizard was ever created nothing can block closing, and the list is not built
            // just to check it.
            if (_wizards == null || _wizards.Count <= 0)
                return true;

            // All stops at the first wizard that refuses to close.
            return _wizards.All(dtWizard => dtWizard.CanClose());
        }
        #endregion

        public void RefreshCurrentWizard()
        {
            CurrentWizard.RefreshCurrentPage();
        }

        #region Metods
        /// <summary>
        /// Создает список мастеров.
        /// </summary>
        private void CreateWizards()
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
                           };
        }
        #endregion
    }
}
