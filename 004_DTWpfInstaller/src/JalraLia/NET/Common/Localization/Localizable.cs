/*
 * Wraps one displayable string, either a fixed text or a translation looked up by id, and raises
 * PropertyChanged for Value whenever the id, format argument, casing or application language
 * changes, so bindings to Value refresh. Each constructor registers the instance as a weak
 * listener with LanguageChangedEventManager on TranslationManager.Instance, and Dispose removes
 * that registration. Value is rebuilt on every read, so no translated text is cached between
 * reads.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace JalraLia.NET.Common.Localization
{
    public class Localizable : IWeakEventListener, INotifyPropertyChanged, IDisposable, IComparable
    {
        /// <summary>
        /// A scratch copy of the last computed text; the getter overwrites it on each read.
        /// </summary>
        private string _value;
        private int _translationId;
        private bool _isUpperCase;
        private bool _isLowerCase;
        private string _formatString;
        /// <summary>
        /// A fixed text given to the constructor; it is shown instead of a translated id.
        /// </summary>
        private readonly string _text;
        public string Value
        {
            get
            {
                // A fixed text takes precedence, so on an instance built from text, changing
                // TranslationId still raises notifications but the shown text stays the same.
                _value = _text ?? DTLocalization.GetString(TranslationId);

                if (FormatString != null)
                {
                    // FormatString is passed as the single argument, so the text may use only {0}.
                    // For example, "{0} files" with FormatString "3" gives "3 files".
                    _value = string.Format(_value, FormatString);
                }

                // Upper case is checked first, but the setters keep at most one of the two flags
                // set.
                if (IsUpperCase)
                    return _value.ToUpper();

                if (IsLowerCase)
                    return _value.ToLower();

                return _value;
            }
        }

        public int TranslationId
        {
            get { return _translationId; }
            set
            {
                if (_translationId == value)
                    return;

                _translationId = value;
                // A new id drops the previous format argument, so callers must set FormatString
                // again after changing TranslationId. No notification is raised for FormatString
                // itself.
                _formatString = null;

                OnPropertyChanged("Value");
                OnPropertyChanged("TranslationId");
            }
        }

        public string FormatString
        {
            get { return _formatString; }
            set
            {
                if (_formatString == value)
                    return;

                _formatString = value;
                OnPropertyChanged("Value");
            }
        }

        public bool IsUpperCase
        {
            get { return _isUpperCase; }
            set
            {
                if (_isUpperCase == value)
                    return;

                if (value)
                    _isLowerCase = false;

                _isUpperCase = value;
                OnPropertyChanged("Value");
            }
        }
        public bool IsLowerCase
        {
            get { return _isLowerCase; }
            set
            {
                if (_isLowerCase == value)
                    return;

                if (value)
                    _isUpperCase = false;

                _isLowerCase = value;
                OnPropertyChanged("Value");
            }
        }

        public Localizable()
        {
            LanguageChangedEventManager.AddListener(TranslationManager.Instance, this);
        }

        public Localizable(int translationId)
        {
            // Goes through the setter. An id of 0 equals the field's default and is stored without
            // notifications, which nothing could receive yet.
            TranslationId = translationId;

            LanguageChangedEventManager.AddListener(TranslationManager.Instance, this);
        }

        public Localizable(string text)
        {
            _text = text;

            LanguageChangedEventManager.AddListener(TranslationManager.Instance, this);
        }

        ~Localizable()
        {
            // The finalizer passes false, so it never touches the listener registration; only
            // Dispose unregisters.
            Dispose(false);
        }

        public int CompareTo(object obj)
        {
            Localizable loc = (Localizable)obj;
            // Throws InvalidCastException for a non-Localizable argument. It compares the current
            // texts with the culture-sensitive string comparison.
            return Value.CompareTo(loc.Value);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                LanguageChangedEventManager.RemoveListener(TranslationManager.Instance, this);
            }
        }

        public override string ToString()
        {
            return this.Value;
        }

        public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            // A language change only raises the notification; the new text is read when a binding
            // next calls the Value getter.
            if (managerType == typeof(LanguageChangedEventManager))
            {
                OnPropertyChanged("Value");
                return true;
            }
            else
            {
                return false;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
