/*
 * Backs the wizard page that sets up e-mail notifications for a backup: which events send mail
 * (started, success, failure) and a comma-separated recipient list. Every setter raises
 * NextIsEnabled so the Next button is re-checked. SetInitialValues turns all three events on with
 * no recipients. Values carry over between page instances in static fields that SaveFieldStates
 * writes and LoadFieldStates reads back. CanMoveToNextPage needs at least one valid address and at
 * least one event before it defers to the base class.
 */
using System;
using System.Windows;
using JalraLia.NET.Common.Utils;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;

namespace ObneVik.ViewModel.Wizards.Pages
{
    /// <summary>
    /// Основные свойства вью-модели для страницы настройки почтового уведомления
    /// </summary>
    public class BackupMailSettingsVM : DTWizardPageBaseVM
    {
        #region Constructor

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="wizard">Мастер, в котором существует страница</param>
        public BackupMailSettingsVM(DTWizardBase wizard)
            : base(wizard)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Each event flag raises NextIsEnabled because CanMoveToNextPage needs at least one of the
        /// three to be set.
        /// </summary>
        private bool _isOnStarted;
        public bool IsOnStarted
        {
            get { return _isOnStarted; }
            set
            {
                if (_isOnStarted == value) return;

                _isOnStarted = value;

                OnPropertyChanged("IsOnStarted");
                OnPropertyChanged("NextIsEnabled");
            }
        }

        private bool _isOnSuccess;
        public bool IsOnSuccess
        {
            get { return _isOnSuccess; }
            set
            {
                if (_isOnSuccess == value) return;

                _isOnSuccess = value;

                OnPropertyChanged("IsOnSuccess");
                OnPropertyChanged("NextIsEnabled");
            }
        }

        private bool _isOnFailed;
        public bool IsOnFailed
        {
            get { return _isOnFailed; }
            set
            {
                if (_isOnFailed == value) return;

                _isOnFailed = value;

                OnPropertyChanged("IsOnFailed");
                OnPropertyChanged("NextIsEnabled");
            }
        }
        /// <summary>
        /// Starts as an empty string rather than null. NextIsEnabled is raised only when
        /// SetProperty reports that the value actually changed.
        /// </summary>
        private string _recepients = "";
        public string Recepients
        {
            get { return _recepients; }
            set
            {
                if (SetProperty(ref _recepients, value, "Recepients"))
                {
                    OnPropertyChanged("NextIsEnabled");
                }
            }
        }
        #endregion

        #region Methods        

        /// <summary>
        /// Задаем начальные значения для свойств страницы
        /// </summary>
        public override void SetInitialValues()
        {
            base.SetInitialValues();

            IsOnStarted = true;
            IsOnSuccess = true;
            IsOnFailed = true;
            Recepients = "";
        }

        #region Variables

        /// <summary>
        /// Static, so one saved state is shared by all instances. saved_Recepients stays null until
        /// SaveFieldStates runs, and the validation handles null the same way as empty.
        /// </summary>
        private static bool saved_IsOnStarted;
        private static bool saved_IsOnSuccess;
        private static bool saved_IsOnFailed;
        private static string saved_Recepients;
        #endregion

        /// <summary>
        /// Метод для загрузки значений страницы в статические переменные для сохранения
        /// </summary>
        public override void SaveFieldStates()
        {
            base.SaveFieldStates();
            saved_IsOnStarted = IsOnStarted;
            saved_IsOnSuccess = IsOnSuccess;
            saved_IsOnFailed = IsOnFailed;
            saved_Recepients = Recepients;
        }

        /// <summary>
        /// Метод для выгрузки значений из статических переменных в актуальные значения страницы
        /// </summary>
        protected override void LoadFieldStates()
        {
            base.LoadFieldStates();

            IsOnStarted = saved_IsOnStarted;
            IsOnSuccess = saved_IsOnSuccess;
            IsOnFailed = saved_IsOnFailed;
            Recepients = saved_Recepients;
        }

        public override void SetNextButtonText()
        {
            // -1 means no forced text. Any other id replaces the button text and skips the base
            // logic completely.
            if (ForcedNextButtonTranslationId != -1)
            {
                _nextButtonText.TranslationId = ForcedNextButtonTranslationId;
                return;
            }
            base.SetNextButtonText();
        }

        /// <summary>
        /// Валидация перед переходом
        /// </summary>
        /// <param name="resetErrorState">флаг, указывающий, нужно ли очистить состояние ошибки</param>
        /// <param name="notifyLinkedModel">флаг, указывающий, нужно ли провести валидацию связанной модели</param>
        /// <returns></returns>
        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            // A null, empty or all-blank Recepients is rejected like an empty one.
            {
                if (string.IsNullOrEmpty(Recepients?.Trim().Trim(',')))
                {
                    ErrorText.TranslationId = (int)TranslationContainer.DTTranslationString.Cloud_Notes_Empty;
                    ErrorMessageImage = MessageBoxImage.Exclamation;
                    return false;
                }
                else
                {
                    string[] emails = Recepients.Split(',');
                    foreach (var email in emails)
                    {
                        string targetMail = email.Trim();
                        if (!string.IsNullOrEmpty(targetMail) && !DSUtils.CheckEmail(targetMail))
                        {
                            ErrorText.TranslationId = (int)TranslationContainer.DTTranslationString.Cloud_Notes_Empty;
                            ErrorMessageImage = MessageBoxImage.Exclamation;
                            return false;
                        }
                    }
                }
            }

            // Even with valid addresses, at least one of the three events must be chosen.
            if (!(IsOnFailed || IsOnStarted || IsOnSuccess))
            {
                ErrorText.TranslationId = (int)TranslationContainer.DTTranslationString.Mail_Page_Choose_Mail_Notifications;
                ErrorMessageImage = MessageBoxImage.Exclamation;
                return false;
            }

            return base.CanMoveToNextPage(resetErrorState, notifyLinkedModel);
        }
        #endregion
    }
}
