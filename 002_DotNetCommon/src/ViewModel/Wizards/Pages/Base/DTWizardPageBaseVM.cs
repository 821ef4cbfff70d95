using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils.Clases;

namespace DotNetCommon.ViewModel.Wizards.Pages.Base
{
    /// <summary>
    /// Base of every wizard page's view model: its name, the error shown under it, the Next
    /// button, the checks before a move and the hooks the wizard calls.
    /// </summary>
    public abstract class DTWizardPageBaseVM : NotifyPropertyChangedObject
    {
        protected Localizable _nextButtonText = new Localizable();
        protected Localizable _mainWindowButtonText = new Localizable();
        private MessageBoxImage _errorMessageImage;
        private Brush _errorTextColor;
        private bool _isShouldBeShown = true;

        protected DTWizardPageBaseVM(DTWizardBase wizard)
        {
            Wizard = wizard;
            CurrDispatcher = Dispatcher.CurrentDispatcher;
            PageName = new Localizable();
            ErrorText = new Localizable();
            ErrorDescription = new Localizable();
            ForcedNextButtonTranslationId = -1;
            SetMainWindowButtonText();
        }

        public DTWizardBase Wizard { get; private set; }

        /// <summary>
        /// The dispatcher of the thread that created the page, for work coming from engine threads.
        /// </summary>
        public Dispatcher CurrDispatcher { get; private set; }

        public Localizable PageName { get; private set; }

        public Localizable ErrorText { get; private set; }

        public Localizable ErrorDescription { get; private set; }

        public MessageBoxImage ErrorMessageImage
        {
            get { return _errorMessageImage; }
            set
            {
                if (_errorMessageImage == value) return;
                _errorMessageImage = value;
                OnPropertyChanged("ErrorMessageImage");
            }
        }

        /// <summary>
        /// Null means the view's usual error colour.
        /// </summary>
        public Brush ErrorTextColor
        {
            get { return _errorTextColor; }
            set
            {
                if (_errorTextColor == value) return;
                _errorTextColor = value;
                OnPropertyChanged("ErrorTextColor");
            }
        }

        /// <summary>
        /// A page whose model is also checked before a move (a page made of two models).
        /// </summary>
        public DTWizardPageBaseVM LinkedViewModelVM { get; set; }

        /// <summary>
        /// False takes the page out of the moves: Next and Back pass over it.
        /// </summary>
        public bool IsShouldBeShown
        {
            get { return _isShouldBeShown; }
            set
            {
                if (_isShouldBeShown == value) return;
                _isShouldBeShown = value;
                OnPropertyChanged("IsShouldBeShown");
            }
        }

        /// <summary>
        /// Set when the wizard's operation has ended; a page may then start afresh when shown.
        /// </summary>
        public bool CurrentPlannedOperationFinished { get; set; }

        /// <summary>
        /// Text id for the Next button that a wizard imposes; -1 when none.
        /// </summary>
        public int ForcedNextButtonTranslationId { get; set; }

        /// <summary>
        /// Sets a field and tells the view; false when the value was already there.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value)) return false;
            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        #region Buttons

        public Localizable NextButtonText
        {
            get { return _nextButtonText; }
        }

        public Localizable MainWindowButtonText
        {
            get { return _mainWindowButtonText; }
        }

        public bool NextIsEnabled
        {
            get { return CanMoveToNextPage(); }
        }

        public bool PreviousIsEnabled
        {
            get { return Wizard != null && Wizard.GetPreviousPage() != null && CanMoveToPreviousPage(); }
        }

        public virtual bool NextButtonUacRequired
        {
            get { return false; }
        }

        /// <summary>
        /// The button that starts the operation stands out.
        /// </summary>
        public virtual Style NextButtonStyle
        {
            get { return IsPreProgressPage ? Application.Current.TryFindResource("ButtonOrange") as Style : null; }
        }

        public virtual Visibility PreviousButtonVisibility
        {
            get { return Wizard != null && Wizard.FirstPage != null && Wizard.CurrentPage != Wizard.FirstPage ? Visibility.Visible : Visibility.Collapsed; }
        }

        public virtual Visibility MainWindowButtonVisibility
        {
            get { return Visibility.Visible; }
        }

        /// <summary>
        /// True on the page whose Next starts the operation (the next page is the progress page).
        /// </summary>
        protected virtual bool IsPreProgressPage
        {
            get
            {
                if (Wizard == null) return false;
                var index = Wizard.Pages.FindIndex(p => p.Model == this);
                var next = Wizard.Pages.Skip(index + 1).FirstOrDefault(p => p.Model.IsShouldBeShown);
                return index >= 0 && next != null && next.Model is ProgressPageVM;
            }
        }

        public virtual void SetNextButtonText()
        {
            _nextButtonText.TranslationId = IsPreProgressPage ? Wizard.PreProgressPageNextBtnTextTranslationId : 8459;
        }

        /// <summary>
        /// The button that leaves the wizard for the main window's home page.
        /// </summary>
        protected virtual void SetMainWindowButtonText()
        {
            _mainWindowButtonText.TranslationId = 8654;
        }

        #endregion

        #region Checks and moves

        /// <summary>
        /// Whether Next may be pressed. Pages check their fields first and set the error; the base
        /// clears the error when asked to and checks the linked model.
        /// </summary>
        public virtual bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            if (resetErrorState)
                ResetErrorState();
            if (notifyLinkedModel && LinkedViewModelVM != null)
                return LinkedViewModelVM.CanMoveToNextPage(resetErrorState, false);
            return true;
        }

        public virtual bool CanMoveToPreviousPage()
        {
            return true;
        }

        /// <summary>
        /// Called when Next is pressed, before the move; false stays on the page.
        /// </summary>
        public virtual bool MoveNextPageCommandExecute()
        {
            return true;
        }

        /// <summary>
        /// Called when Back is pressed, before the move; false stays on the page.
        /// </summary>
        public virtual bool MovePrevPageCommandExecute()
        {
            return true;
        }

        public virtual bool CanClose(bool silent)
        {
            return true;
        }

        protected void ResetErrorState()
        {
            ErrorText.TranslationId = 0;
            ErrorDescription.TranslationId = 0;
            ErrorMessageImage = MessageBoxImage.None;
            ErrorTextColor = null;
        }

        #endregion

        #region Hooks

        public virtual void OnShowPage()
        {
            SetNextButtonText();
            OnPropertyChanged("NextIsEnabled");
        }

        public virtual void OnHidePage()
        {
        }

        public virtual void Refresh()
        {
        }

        public virtual void WindowKeyDown(object sender, KeyEventArgs e)
        {
        }

        #endregion

        #region Field states

        internal bool IsFieldStatesSaved { get; private set; }

        public virtual void SetInitialValues()
        {
            ResetErrorState();
            CurrentPlannedOperationFinished = false;
        }

        /// <summary>
        /// Pages keep their fields here (usually in static fields, for the next opening).
        /// </summary>
        public virtual void SaveFieldStates()
        {
            IsFieldStatesSaved = true;
        }

        protected virtual void LoadFieldStates()
        {
            ResetErrorState();
        }

        internal void RestoreFieldStates()
        {
            LoadFieldStates();
        }

        #endregion
    }
}
