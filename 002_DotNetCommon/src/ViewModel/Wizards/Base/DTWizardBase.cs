using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DotNetCommon.Interfaces;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards.Pages;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils.Clases;

namespace DotNetCommon.ViewModel.Wizards.Base
{
    /// <summary>
    /// Base of every wizard: its pages, the page shown, and the moves between pages. A move skips
    /// the pages whose IsShouldBeShown is false, hides the page left and shows the page reached.
    /// </summary>
    public abstract class DTWizardBase : NotifyPropertyChangedObject
    {
        protected List<WizardPageViewAndModel> pages = new List<WizardPageViewAndModel>();
        private WizardPageViewAndModel _currentPage;
        private bool _isCurrentWizardActive;
        private RelayCommand _moveNextCommand;
        private RelayCommand _movePreviousCommand;
        private RelayCommand _wizardHelpCommand;

        protected DTWizardBase(DTWizardHostBase wizardModel, ProjectType wizardType)
        {
            WizardModel = wizardModel;
            WizardType = wizardType;
            _wizardNameLocalizable = new Localizable(EngineHelper.GetWizardPageSmallNameStringConstByWizardType(wizardType));
            CreatePages();
        }

        public DTWizardHostBase WizardModel { get; private set; }

        public ProjectType WizardType { get; private set; }

        protected static IWizardViewFactory WizardViewFactory
        {
            get { return BaseApp.WizardViewFactory; }
        }

        /// <summary>
        /// The window that owns the wizard's message boxes.
        /// </summary>
        public Window WizardWindow
        {
            get { return Application.Current != null ? Application.Current.MainWindow : null; }
        }

        public List<WizardPageViewAndModel> Pages
        {
            get { return pages; }
        }

        public WizardPageViewAndModel FirstPage
        {
            get { return pages.FirstOrDefault(); }
        }

        /// <summary>
        /// Setting the page only switches it; the moves below also call the show and hide hooks.
        /// </summary>
        public WizardPageViewAndModel CurrentPage
        {
            get { return _currentPage; }
            set
            {
                if (_currentPage == value) return;
                _currentPage = value;
                if (_currentPage != null)
                {
                    _currentPage.Model.SetNextButtonText();
                    // Pages may share a model (password, boot, advanced pages), so its Back is
                    // read again for the page reached.
                    _currentPage.Model.OnPropertyChanged("PreviousButtonVisibility");
                    _currentPage.Model.OnPropertyChanged("PreviousIsEnabled");
                }
                OnPropertyChanged("CurrentPage");
            }
        }

        private Localizable _wizardNameLocalizable;

        /// <summary>
        /// The wizard's name as shown on its tab and its progress strip; the tool's name unless
        /// the wizard sets its own.
        /// </summary>
        public Localizable WizardNameLocalizable
        {
            get { return _wizardNameLocalizable; }
            set
            {
                _wizardNameLocalizable = value;
                OnPropertyChanged("WizardNameLocalizable");
            }
        }

        public bool IsCurrentWizardActive
        {
            get { return _isCurrentWizardActive; }
            set
            {
                if (_isCurrentWizardActive == value) return;
                _isCurrentWizardActive = value;
                OnPropertyChanged("IsCurrentWizardActive");
            }
        }

        /// <summary>
        /// Text id of the Next button on the page before the progress page, where Next starts the
        /// operation.
        /// </summary>
        public virtual int PreProgressPageNextBtnTextTranslationId
        {
            get { return 8459; }
        }

        /// <summary>
        /// Pages are created here, by the constructor; the base only empties the list.
        /// </summary>
        protected virtual void CreatePages()
        {
            pages.Clear();
        }

        #region Navigation

        public ICommand MoveNextCommand
        {
            get { return _moveNextCommand ?? (_moveNextCommand = new RelayCommand(MoveNext, () => CurrentPage != null && CurrentPage.Model.NextIsEnabled)); }
        }

        public ICommand MovePreviousCommand
        {
            get { return _movePreviousCommand ?? (_movePreviousCommand = new RelayCommand(MovePrevious, () => GetPreviousPage() != null)); }
        }

        /// <summary>
        /// Next: the page may refuse or do its own work first (MoveNextPageCommandExecute).
        /// </summary>
        private void MoveNext()
        {
            if (CurrentPage == null || !CurrentPage.Model.MoveNextPageCommandExecute())
                return;
            MoveToNextPage();
        }

        private void MovePrevious()
        {
            if (CurrentPage == null || !CurrentPage.Model.CanMoveToPreviousPage() || !CurrentPage.Model.MovePrevPageCommandExecute())
                return;
            MoveToPreviousPage();
        }

        /// <summary>
        /// Goes to the next page that is to be shown. Unless forced, the current page must allow
        /// it (CanMoveToNextPage).
        /// </summary>
        public virtual void MoveToNextPage(bool forced = false)
        {
            BaseApp.NextPressed = true;
            BaseApp.PreviousPressed = false;
            if (CurrentPage == null) return;
            if (!forced && !CurrentPage.Model.CanMoveToNextPage()) return;

            var nextPage = GetNextPage();
            if (nextPage != null)
                ChangePage(nextPage);
        }

        public virtual void MoveToPreviousPage()
        {
            BaseApp.NextPressed = false;
            BaseApp.PreviousPressed = true;
            var previousPage = GetPreviousPage();
            if (previousPage != null)
                ChangePage(previousPage);
        }

        private void ChangePage(WizardPageViewAndModel newPage)
        {
            var oldPage = CurrentPage;
            if (oldPage != null)
                oldPage.Model.OnHidePage();
            CurrentPage = newPage;
            OnShowPage(newPage, oldPage);
        }

        /// <summary>
        /// The page after the current one, skipping pages not to be shown; null at the end.
        /// </summary>
        public WizardPageViewAndModel GetNextPage()
        {
            var index = pages.IndexOf(CurrentPage);
            for (var i = index + 1; i < pages.Count; i++)
            {
                if (pages[i].Model.IsShouldBeShown) return pages[i];
            }
            return null;
        }

        public WizardPageViewAndModel GetPreviousPage()
        {
            var index = pages.IndexOf(CurrentPage);
            for (var i = index - 1; i >= 0; i--)
            {
                if (pages[i].Model.IsShouldBeShown) return pages[i];
            }
            return null;
        }

        /// <summary>
        /// Called when a page has been reached. Wizards override this form to start their work
        /// when the progress page is reached.
        /// </summary>
        public virtual void OnShowPage(WizardPageViewAndModel newPageViewAndModelPair, WizardPageViewAndModel oldPageViewAndModelPair = null)
        {
            OnShowPage(newPageViewAndModelPair);
        }

        /// <summary>
        /// The one-page form, overridden by the older wizards; this is where the page's own hook
        /// runs.
        /// </summary>
        public virtual void OnShowPage(WizardPageViewAndModel pageViewAndModelPair)
        {
            if (pageViewAndModelPair == null) return;
            pageViewAndModelPair.Model.SetNextButtonText();
            pageViewAndModelPair.Model.OnShowPage();
            pageViewAndModelPair.Model.OnPropertyChanged("NextIsEnabled");
            pageViewAndModelPair.Model.OnPropertyChanged("NextButtonStyle");
        }

        #endregion

        #region Opening, closing and field states

        /// <summary>
        /// Each page takes the values saved last time (LoadFieldStates), or its initial values
        /// when nothing has been saved.
        /// </summary>
        public virtual void OnOpenWizard()
        {
            foreach (var model in PageModels)
            {
                if (model.IsFieldStatesSaved)
                    model.RestoreFieldStates();
                else
                    model.SetInitialValues();
            }
            if (CurrentPage != null)
                CurrentPage.Model.SetNextButtonText();
        }

        /// <summary>
        /// Keeps the values of every page, so that the next opening takes them back.
        /// </summary>
        public virtual void SaveFieldStates()
        {
            foreach (var model in PageModels)
                model.SaveFieldStates();
        }

        /// <summary>
        /// Keeps the values as they are when the user leaves the wizard for another one.
        /// </summary>
        public void LockFieldStates()
        {
            SaveFieldStates();
        }

        /// <summary>
        /// Drops the project: every page goes back to its initial values.
        /// </summary>
        public virtual void ClearProject()
        {
            foreach (var model in PageModels)
                model.SetInitialValues();
        }

        /// <summary>
        /// The wizard may be closed or reset when no operation of it runs and every page agrees;
        /// a running operation refuses before any page is asked, as a page may clear its project.
        /// </summary>
        public virtual bool CanClose()
        {
            return !IsOperationRunning && PageModels.All(model => model.CanClose(false));
        }

        public bool IsOperationRunning => PageModels.Any(model => model is ProgressPageVM progress && progress.IsInProgress);

        public void RefreshCurrentPage()
        {
            if (CurrentPage != null)
                CurrentPage.Model.Refresh();
        }

        /// <summary>
        /// Applies the settings of every page (wizards of settings).
        /// </summary>
        public void SaveWizardProfile()
        {
            foreach (var model in PageModels)
                model.SaveFieldStates();
        }

        public virtual void OnCloseWizardFromTab()
        {
        }

        public virtual void Destroy()
        {
            foreach (var model in PageModels)
                model.OnHidePage();
        }

        #endregion

        /// <summary>
        /// Opens the help page of this wizard in the browser.
        /// </summary>
        public ICommand WizardHelpCommand
        {
            get
            {
                return _wizardHelpCommand ?? (_wizardHelpCommand = new RelayCommand(() =>
                {
                    SenderGoogleAnalytics.SendMessageEvent("Wizards", WizardType.ToString(), "Help", 0);
                    System.Diagnostics.Process.Start("http://support.example/" + WizardType);
                }));
            }
        }

        private IEnumerable<Pages.Base.DTWizardPageBaseVM> PageModels
        {
            get { return pages.Select(p => p.Model).Distinct(); }
        }
    }
}
