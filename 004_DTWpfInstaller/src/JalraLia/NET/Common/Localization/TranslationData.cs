/*
 * Gives XAML bindings a translated text that follows the language: Value asks TranslationManager
 * for the key, with the format rule, each time it is read, and a language change arriving in
 * ReceiveWeakEvent raises PropertyChanged for Value so every binding reads it again.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace JalraLia.NET.Common.Localization
{
    /// <summary>
    /// Binding source made by TranslateExtension: Value is the translated key, raised again on
    /// every language change.
    /// </summary>
    public class TranslationData : IWeakEventListener, INotifyPropertyChanged
    {
        private readonly int _key;
        private readonly string _stringFormatRule;

        public TranslationData(int key, string stringFormatRule)
        {
            _key = key;
            _stringFormatRule = stringFormatRule;
            // Registered with the weak event manager, which routes each language change to
            // ReceiveWeakEvent.
            LanguageChangedEventManager.AddListener(TranslationManager.Instance, this);
        }

        public object Value
        {
            get { return TranslationManager.Instance.Translate(_key, _stringFormatRule); }
        }

        public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            if (managerType == typeof(LanguageChangedEventManager))
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value"));
                return true;
            }
            return false;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
