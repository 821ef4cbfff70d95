/*
 * Lets XAML give a translation key and get back a binding to the Value of a TranslationData built
 * from that key and an optional format rule. The target therefore updates through that binding
 * instead of holding a fixed string.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace JalraLia.NET.Common.Localization
{
    public class TranslateExtension : MarkupExtension
    {
        private int _key;
        private string _stringFormatRule;

        public TranslateExtension() { }
        public TranslateExtension(int key)
        {
            _key = key;
        }

        public TranslateExtension(int key, string stringFormatRule)
        {
            _key = key;
            _stringFormatRule = stringFormatRule;
        }

        /// <summary>
        /// Tells XAML serialization which constructor parameter sets this property.
        /// </summary>
        [ConstructorArgument("key")]
        public int Key
        {
            get { return _key; }
            set { _key = value; }
        }

        [ConstructorArgument("stringFormatRule")]
        public string StringFormatRule
        {
            get { return _stringFormatRule; }
            set { _stringFormatRule = value; }
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            Binding binding = new Binding("Value")
            {
                Source = new TranslationData(_key, _stringFormatRule)
            };

            var provideValueTarget = serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;

            if (provideValueTarget != null)
            {
                // Setter.Value has to hold the Binding object itself, which the style applies
                // later. For other targets, binding.ProvideValue returns the expression for that
                // property.
                var setter = provideValueTarget.TargetObject as Setter;
                if (setter != null) return binding;
            }

            return binding.ProvideValue(serviceProvider);
        }
    }
}
