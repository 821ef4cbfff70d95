/*
 * Backs the wizard page that sets how the chosen image is mounted: to a drive letter or an empty
 * folder, with the default type or as a hard disk, and writable or read-only. The drive list, the
 * selected letter and the image path are not stored here; they are read from the AdvancedMountVM
 * in LinkedViewModelVM, so that page must be linked before these members are used. The two combo
 * selections drive the MountAsHDD and IsReadOnly flags. LoadFieldStates forces options from the
 * image file's attribute and format, and CanMoveToNextPage rejects bad folders or non-HDD images
 * and otherwise shows at most one notice. Settings carry over between page instances in static
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using JalraLia.NET.Common.Utils;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Base;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;

namespace ObneVik.ViewModel.Wizards.Pages
{
    /// <summary>
    /// Свойства страницы, переходящей к работе монтирования образа
    /// </summary>
    internal class AdvancedMountVhdVM : DTWizardPageBaseVM
    {
        #region Overrides

        /// <summary>
        /// This page hides the main-window button and keeps Previous visible.
        /// </summary>
        public override Visibility MainWindowButtonVisibility => Visibility.Collapsed;
        public override Visibility PreviousButtonVisibility => Visibility.Visible;
        

        #endregion

        #region Constructor

        public AdvancedMountVhdVM(DTWizardBase wizard)
            : base(wizard)
        {
            // Both option lists are fixed two-item lists whose Value the setters switch on: 0
            // means default or writable, and 1 means hard disk or read-only. SetInitialValues and
            // LoadFieldStates pick items from them by position.
            _mountAsCollection = new List<ViewModelItem<int>>();
            _mountAsCollection.Add(new ViewModelItem<int>((int)TranslationContainer.DTTranslationString.MountAs_Default, 0));
            _mountAsCollection.Add(new ViewModelItem<int>((int)TranslationContainer.DTTranslationString.MountAs_HardDisk, 1));

            _writeModeCollection = new List<ViewModelItem<int>>();
            _writeModeCollection.Add(new ViewModelItem<int>((int)TranslationContainer.DTTranslationString.MariaDialog_WriteMode_Writeable, 0));
            _writeModeCollection.Add(new ViewModelItem<int>((int)TranslationContainer.DTTranslationString.MariaDialog_WriteMode_ReadOnly, 1));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set to false when the image file has the read-only attribute; it then takes part in the
        /// read-only notice in CanMoveToNextPage.
        /// </summary>
        private bool _isEnabledWritable;
        /// <summary>
        /// Тумблер на доступность включения записи
        /// (организован запрет "записи" на образы readonly)
        /// </summary>
        public bool IsEnabledWritable
        {
            get { return _isEnabledWritable; }
            set
            {
                if (_isEnabledWritable == value) return;
                _isEnabledWritable = value;
                OnPropertyChanged("IsEnabledWritable");
            }
        }


        /// <summary>
        /// Set through WriteModeItem and forced true by LoadFieldStates for a read-only file.
        /// Together with IsEnabledWritable, it decides whether the forced read-only notice appears.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Монтировать образ в состоянии "только для чтения" 
        /// </summary>
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                if (_isReadOnly == value) return;
                _isReadOnly = value;
                OnPropertyChanged("IsReadOnly");
            }
        }


        /// <summary>
        /// Cleared by LoadFieldStates for VMDK and VDI images, which are then switched to the
        /// hard-disk mount type.
        /// </summary>
        private bool _isEnabledMountAsRemovable;
        /// <summary>
        /// Тумблер на доступность изменения способа монтирования
        /// (диски с типом "внешний съёмный носитель" подключаются с открытым доступом)
        /// </summary>
        public bool IsEnabledMountAsRemovable
        {
            get { return _isEnabledMountAsRemovable; }
            set
            {
                if (_isEnabledMountAsRemovable == value) return;
                _isEnabledMountAsRemovable = value;
                OnPropertyChanged("IsEnabledMountAsRemovable");
            }
        }


        /// <summary>
        /// Changed through MountAsItem, or restored directly by LoadFieldStates. It selects the
        /// hard-disk notice in CanMoveToNextPage when no earlier notice applies.
        /// </summary>
        private bool _mountAsHDD;
        /// <summary>
        /// Монтировать образ как жесткий диск
        /// </summary>
        public bool MountAsHDD
        {
            get { return _mountAsHDD; }
            set
            {
                if (_mountAsHDD == value) return;
                _mountAsHDD = value;
                OnPropertyChanged("MountAsHDD");
                OnPropertyChanged("NextIsEnabled");
            }
        }


        /// <summary>
        /// Collapsed by LoadFieldStates together with IsEnabledMountAsRemovable for VMDK and VDI
        /// images.
        /// </summary>
        private Visibility _visibilityFileOpenMode;
        /// <summary>
        /// Только чтение/Запись -- отображается только в режиме "Смонтировать как жесткий диск"
        /// </summary>
        public Visibility VisibilityFileOpenMode
        {
            get { return _visibilityFileOpenMode; }
            set
            {
                if (_visibilityFileOpenMode == value) return;
                _visibilityFileOpenMode = value;
                OnPropertyChanged("VisibilityFileOpenMode");
            }
        }

        private bool _mountToLetter;
        /// <summary>
        /// Монтировать на букву
        /// </summary>
        public bool MountToLetter
        {
            get { return _mountToLetter; }
            set
            {
                if (_mountToLetter == value) return;
                _mountToLetter = value;
                OnPropertyChanged("MountToLetter");
                OnPropertyChanged("NextIsEnabled");
            }
        }
        
        private bool _mountToFolder;
        /// <summary>
        /// Монтировать в папку
        /// </summary>
        public bool MountToFolder
        {
            get { return _mountToFolder; }
            set
            {
                if (_mountToFolder == value) return;
                _mountToFolder = value;
                OnPropertyChanged("MountToFolder");
                OnPropertyChanged("NextIsEnabled");
            }
        }

        /// <summary>
        /// Checked only when MountToFolder is set. It must then name an existing directory that is
        /// empty and can be listed.
        /// </summary>
        private string _mountFolderPath;
        public string MountFolderPath
        {
            get
            {
                return _mountFolderPath;
            }

            set
            {
                if (_mountFolderPath == value) return;
                _mountFolderPath = value;
                OnPropertyChanged("MountFolderPath");
                OnPropertyChanged("NextIsEnabled");
            }
        }


        /// <summary>
        /// Литера диска -- для монтирования в букву
        /// </summary>
        public ViewModelItem<string> CurrentDrive
        {
            // Reads and writes go straight to the linked AdvancedMountVM, so both pages share one
            // selection. A change made on the other page raises nothing here, which is why
            // FillDriveLetters re-raises the name.
            get { return ((AdvancedMountVM)LinkedViewModelVM).CurrentDrive; }
            set
            {
                if (((AdvancedMountVM)LinkedViewModelVM).CurrentDrive == value) return;
                ((AdvancedMountVM)LinkedViewModelVM).CurrentDrive = value;
                OnPropertyChanged("CurrentDrive");
            }
        }


        /// <summary>
        /// Коллекция атачментов в комбике
        /// </summary>
        public ObservableCollection<ViewModelItem<string>> DrivesCollection
        {
            // Same pass-through as CurrentDrive: assigning here replaces the collection on the
            // linked page.
            get { return ((AdvancedMountVM)LinkedViewModelVM).DrivesCollection; }
            set
            {
                if (((AdvancedMountVM)LinkedViewModelVM).DrivesCollection == value) return;
                ((AdvancedMountVM)LinkedViewModelVM).DrivesCollection = value;
                OnPropertyChanged("DrivesCollection");
            }
        }

        private List<ViewModelItem<int>> _mountAsCollection;
        /// <summary>
        /// Read-only list built once in the constructor; its items are the only values MountAsItem
        /// is set to in this class.
        /// </summary>
        public List<ViewModelItem<int>> MountAsCollection
        {
            get { return _mountAsCollection; }
        }

        private ViewModelItem<int> _mountAsItem = null;
        public ViewModelItem<int> MountAsItem
        {
            get { return _mountAsItem; }
            set
            {
                if (_mountAsItem == value) return;
                _mountAsItem = value;
                // The item must be non-null because its Value is read. 0 clears MountAsHDD, 1 sets
                // it, and any other value leaves it as it was.
                switch (_mountAsItem.Value)
                {
                    case 0:
                        MountAsHDD = false;
                        break;
                    case 1:
                        MountAsHDD = true;
                        break;
                }
                OnPropertyChanged("MountAsItem");
            }
        }

        private List<ViewModelItem<int>> _writeModeCollection;
        public List<ViewModelItem<int>> WriteModeCollection
        {
            get { return _writeModeCollection; }
        }

        private ViewModelItem<int> _writeModeItem = null;
        public ViewModelItem<int> WriteModeItem
        {
            get { return _writeModeItem; }
            set
            {
                if (_writeModeItem == value) return;
                _writeModeItem = value;
                // Choosing read-only sets only IsReadOnly. IsEnabledWritable is cleared only where
                // read-only is forced, so a writable image mounted read-only gets no forced
                // notice.
                switch (_writeModeItem.Value)
                {
                    // Choosing writable also turns IsEnabledWritable back on, which undoes a
                    // read-only state forced by LoadFieldStates.
                    case 0:
                        IsReadOnly = false;
                        IsEnabledWritable = true;
                        break;
                    case 1:
                        IsReadOnly = true;
                        break;
                }
                OnPropertyChanged("WriteModeItem");
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Валидация перед переходом
        /// </summary>
        /// <param name="resetErrorState">флаг, указывающий, нужно ли очистить состояние ошибки</param>
        /// <param name="notifyLinkedModel">флаг, указывающий, нужно ли провести валидацию связанной модели</param>
        /// <returns></returns>
        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            // Folder mode is checked first. The path must be non-blank and accepted by
            // ValidateExistingDirectoryPath, which signals success by returning null.
            if (MountToFolder)
            {
                if (MountFolderPath == null || MountFolderPath.Trim() == "" || Validators.ValidateExistingDirectoryPath(MountFolderPath) != null)
                {
                    ErrorText.TranslationId = (int)TranslationContainer.DTTranslationString.MountingVHD_NoEmptyFolderSelected;
                    ErrorDescription.TranslationId = (int)TranslationContainer.DTTranslationString.MountingVHD_NoFolderToMountSelected;
                    ErrorMessageImage = MessageBoxImage.Exclamation;
                    return false;
                }

                // The folder must also be empty. Any exception while listing it, such as denied
                // access, is reported as a locked folder instead of being thrown.
                try
                {
                    if (Directory.EnumerateFileSystemEntries(MountFolderPath).Any())
                    {
                        ErrorText.TranslationId = (int)TranslationContainer.DTTranslationString.MountingVHD_NonEmptyFolderSelected;
                        ErrorDescription.TranslationId = (int)TranslationContainer.DTTranslationString.MountingVHD_FolderToMountShouldBeEmpty;
                        ErrorMessageImage = MessageBoxImage.Exclamation;
                        return false;
                    }
                }
                catch (Exception)
                {
                    ErrorText.TranslationId = (int)TranslationContainer.DTTranslationString.Error;
                    ErrorDescription.TranslationId = (int)TranslationContainer.DTTranslationString.FolderToMountIsLocked;
                    ErrorMessageImage = MessageBoxImage.Exclamation;
                    return false;
                }
            }

            // Applies to every mount target: a non-empty image path that EngineHelper.IsHDD
            // rejects stops the wizard with the Hand icon.
            if (!string.IsNullOrEmpty(((AdvancedMountVM)LinkedViewModelVM).ImagePath) && !EngineHelper.IsHDD(((AdvancedMountVM)LinkedViewModelVM).ImagePath))
            {
                ErrorText.TranslationId = (int)TranslationContainer.DTTranslationString.HDD_Image_Cannot_Be_Mounted_As_VHD;
                ErrorDescription.TranslationId = (int)TranslationContainer.DTTranslationString.HDD_Image_Cannot_Be_Mounted_As_VHD_Description;
                ErrorMessageImage = MessageBoxImage.Hand;
                return false;
            }

            // From here on each branch sets an information notice (Asterisk icon) and calls base
            // with resetErrorState false so the notice is kept. Only the first match is shown, so
            // folder mode hides the read-only and hard-disk notices.
            if (MountToFolder)
            {
                ErrorText.TranslationId = (int)TranslationContainer.DTTranslationString.MariaAlert_MountingToFolderReadWrite;
                ErrorDescription.TranslationId = (int)TranslationContainer.DTTranslationString.MariaAlert_RecModeSkipped;
                ErrorMessageImage = MessageBoxImage.Asterisk;
                return base.CanMoveToNextPage(false);
            }

            // Reached only when read-only was forced, that is, when IsEnabledWritable is false,
            // for example after LoadFieldStates found the read-only file attribute.
            if (IsReadOnly && !IsEnabledWritable)
            {
                ErrorText.TranslationId = 8710;
                ErrorDescription.TranslationId = (int)TranslationContainer.DTTranslationString.MariaDialog_WriteMode_MountingDifferencingAsReadOnly_Description;
                ErrorMessageImage = MessageBoxImage.Asterisk;
                return base.CanMoveToNextPage(false);
            }

            // Hard-disk mode gets its own notice when neither of the earlier two applied.
            if (MountAsHDD)
            {
                ErrorText.TranslationId = (int)TranslationContainer.DTTranslationString.VHDCopiesWillBeCreated_Title;
                ErrorDescription.TranslationId = (int)TranslationContainer.DTTranslationString.VHDCopiesWillBeCreated_Note;
                ErrorMessageImage = MessageBoxImage.Asterisk;
                return base.CanMoveToNextPage(false);
            }
            // With no notice to show, the caller's reset and linked-model flags pass through
            // unchanged.
            return base.CanMoveToNextPage(resetErrorState, notifyLinkedModel);
        }

        /// <summary>
        /// Задает текст кнопки, открывающей главное окно DT
        /// Переопределяемый метод, здесь задаем "Перейти"
        /// </summary>
        protected override void SetMainWindowButtonText()
        {
            _mainWindowButtonText.TranslationId = (int)TranslationContainer.DTTranslationString.Go;
        }

        /// <summary>
        /// Признак страницы с переходом на ProgressPage (возможно, диалога)
        /// В зависимости от этого признака активизируется DT при закрытии
        /// и активизируется главное окошко
        /// </summary>
        protected override bool IsPreProgressPage => true;

        #endregion

        /// <summary>
        /// Fills the list of possible destinations to mount with the names of available drive letters.
        /// </summary>
        public void FillDriveLetters()
        {
            ((AdvancedMountVM)LinkedViewModelVM).FillDriveLetters();
            // The linked page raises these names only on itself, so they are raised again here for
            // bindings on this page.
            OnPropertyChanged("DrivesCollection");
            OnPropertyChanged("CurrentDrive");
        }

        #region Save/Restore

        /// <summary>
        /// Задаем начальные значения для свойств страницы
        /// </summary>
        public override void SetInitialValues()
        {
            // MountAsItem and WriteModeItem go through their setters, which leave MountAsHDD
            // false, IsReadOnly false and IsEnabledWritable true. The remaining backing fields are
            // then written directly, so no change notification fires for them. MountToLetter alone
            // goes through its property, which also raises NextIsEnabled.
            base.SetInitialValues();

            MountAsItem = _mountAsCollection[0];
            WriteModeItem = _writeModeCollection[0];

            _isEnabledWritable = true;
            _isEnabledMountAsRemovable = true;
            _isReadOnly = false;
            _mountAsHDD = false;
            MountToLetter = true;
            _visibilityFileOpenMode = Visibility.Visible;


            // Re-raised because the linked page owns both values.
            OnPropertyChanged("DrivesCollection");
            OnPropertyChanged("CurrentDrive");
        }

        #region Static Variables For Saving the State


        /// <summary>
        /// Static, so one saved state is shared by every instance of this page in the process.
        /// SaveFieldStates must run before LoadFieldStates, which reads Value from the saved items.
        /// </summary>
        private static ViewModelItem<int> saved_mountAsItem = null;
        private static ViewModelItem<int> saved_writeModeItem = null;
        private static bool saved_isEnabledWritable;
        private static bool saved_isEnabledMountAsRemovable;
        private static bool saved_isReadOnly;
        private static bool saved_mountAsHDD;
        private static bool saved_mountToLetter;
        private static Visibility saved_visibilityFileOpenMode;
        #endregion

        /// <summary>
        /// Метод для загрузки значений страницы в статические переменные для сохранения
        /// </summary>
        public override void SaveFieldStates()
        {
            base.SaveFieldStates();
            saved_mountAsItem = MountAsItem;
            saved_writeModeItem = WriteModeItem;
            saved_isEnabledWritable = IsEnabledWritable;
            saved_isEnabledMountAsRemovable = IsEnabledMountAsRemovable;
            saved_isReadOnly = IsReadOnly;
            saved_mountAsHDD = MountAsHDD;
            saved_mountToLetter = MountToLetter;
            saved_visibilityFileOpenMode = VisibilityFileOpenMode;
        }

        /// <summary>
        /// Метод для выгрузки значений из статических переменных в актуальные значения страницы
        /// </summary>
        protected override void LoadFieldStates()
        {
            base.LoadFieldStates();

            // The saved item is matched by Value, so the selection is always an element of this
            // instance's own list; the setter then sets IsReadOnly to match.
            WriteModeItem = WriteModeCollection.FirstOrDefault(item => item.Value == saved_writeModeItem.Value);

            MountAsHDD = saved_mountAsHDD;
            MountToLetter = saved_mountToLetter;
            // When the linked page has an image path, the file decides any forced options instead
            // of the saved values. MountAsItem and the enable flags keep their current values
            // unless they are forced below.
            if (!string.IsNullOrEmpty(((AdvancedMountVM)LinkedViewModelVM).ImagePath))
            {
                try
                {
                    //проверяем образ на readonly флаг
                    FileInfo imageFile = new FileInfo(((AdvancedMountVM)LinkedViewModelVM).ImagePath);

                    // Only IOException is caught here; other exceptions from FileInfo propagate to
                    // the caller.
                    if (imageFile.IsReadOnly)
                    {
                        IsReadOnly = true;
                        IsEnabledWritable = false;
                    }
                }
                catch (IOException)
                {
                    //пытаемся узнать readonly или нет
                }

                // VMDK and VDI images are switched to the hard-disk item, which also sets
                // MountAsHDD. The mount-type choice is disabled and the read/write selector is
                // hidden.
                if(EngineHelper.IsVMDK (((AdvancedMountVM)LinkedViewModelVM).ImagePath) || EngineHelper.IsVDI(((AdvancedMountVM)LinkedViewModelVM).ImagePath))
                {
                    MountAsItem = _mountAsCollection[1];
                    IsEnabledMountAsRemovable = false;
                    VisibilityFileOpenMode = Visibility.Collapsed;
                }

            }
            else
            {

                // With no image path, every saved option, including MountAsItem and the enable
                // flags, is restored as it was saved.
                MountAsItem = MountAsCollection.FirstOrDefault(item => item.Value == saved_mountAsItem.Value);

                IsReadOnly = saved_isReadOnly;
                IsEnabledWritable = saved_isEnabledWritable;
                IsEnabledMountAsRemovable = saved_isEnabledMountAsRemovable;
                VisibilityFileOpenMode = saved_visibilityFileOpenMode;
            }




            // Rebuilds the shared drive list on the linked page and re-raises its names here,
            // after all other state is restored.
            FillDriveLetters();

        }

        #endregion
    }

}
