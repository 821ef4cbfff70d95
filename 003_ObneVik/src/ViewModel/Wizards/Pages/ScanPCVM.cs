/*
 * Holds the list of folders the PC scan will search, refilled from the roots of the ready fixed
 * drives each time the page's initial values are set. Add and Remove edit the list through lazily
 * created commands, and each raises a change notice for NextIsEnabled so the Next state is checked
 * again. CanMoveToNextPage refuses to leave the page while the list is empty. ScanThisPCWizard
 * copies Folders when its progress page is entered, so edits made after that reach no scan.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using JalraLia.NET.Common.Utils;
using JalraLia.NET.Common.Utils.Clases;

namespace ObneVik.ViewModel.Wizards.Pages
{
    /// <summary>
    /// Page of the scan this PC wizard: the folders searched for images, at first the roots of
    /// the fixed drives.
    /// </summary>
    internal class ScanPCVM : DTWizardPageBaseVM
    {
        private string _selectedFolder;
        private RelayCommand _addCommand;
        private RelayCommand _removeCommand;

        public ScanPCVM(DTWizardBase wizard) : base(wizard)
        {
            PageName.TranslationId = 8999;
            PageName.IsUpperCase = true;
            Folders = new ObservableCollection<string>();
        }

        public ObservableCollection<string> Folders { get; private set; }

        public string SelectedFolder
        {
            get => _selectedFolder;
            set => SetProperty(ref _selectedFolder, value, nameof(SelectedFolder));
        }

        public ICommand AddCommand
        {
            // Created on the first read and then reused, so every binding gets the same command
            // instance.
            get { return _addCommand ?? (_addCommand = new RelayCommand(Add)); }
        }

        public ICommand RemoveCommand
        {
            get { return _removeCommand ?? (_removeCommand = new RelayCommand(Remove)); }
        }

        private void Add()
        {
            var folder = DSUtils.BrowseFolder(SelectedFolder);
            // A null or empty result adds nothing. Contains compares strings exactly, so an
            // already listed path is skipped but the same folder written another way is added.
            if (!string.IsNullOrEmpty(folder) && !Folders.Contains(folder))
                Folders.Add(folder);
            // Raised whether or not a folder was actually added.
            OnPropertyChanged(nameof(NextIsEnabled));
        }

        private void Remove()
        {
            // With nothing selected the command does nothing and raises no notice.
            if (SelectedFolder == null) return;
            Folders.Remove(SelectedFolder);
            OnPropertyChanged(nameof(NextIsEnabled));
        }

        public override void SetInitialValues()
        {
            base.SetInitialValues();
            // Cleared first so repeated calls do not duplicate the drive roots; folders the user
            // added are dropped too.
            Folders.Clear();
            // Only ready fixed drives qualify; each root is added in full form, such as "C:\".
            foreach (var drive in DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Fixed && d.IsReady))
                Folders.Add(drive.RootDirectory.FullName);
        }

        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            // An empty list blocks the page with this page's own error text before the base checks
            // run.
            if (Folders.Count == 0)
            {
                ErrorText.TranslationId = 8797;
                ErrorMessageImage = MessageBoxImage.Error;
                return false;
            }
            return base.CanMoveToNextPage(resetErrorState, notifyLinkedModel);
        }
    }
}
