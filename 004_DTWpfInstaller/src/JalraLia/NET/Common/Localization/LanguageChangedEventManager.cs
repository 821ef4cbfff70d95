using System;
using System.Collections.Generic;
using System.Windows;

namespace JalraLia.NET.Common.Localization
{
    /// <summary>
    /// Hands TranslationManager.LanguageChanged to listeners held by weak references, so a
    /// listener that is never removed can still be collected. Listeners get
    /// ReceiveWeakEvent(typeof(LanguageChangedEventManager), ...), on the thread that raised the
    /// change.
    /// </summary>
    public class LanguageChangedEventManager
    {
        private static readonly object _lock = new object();
        private static readonly List<WeakReference<IWeakEventListener>> _listeners = new List<WeakReference<IWeakEventListener>>();
        private static TranslationManager _source;

        public static void AddListener(TranslationManager source, IWeakEventListener listener)
        {
            lock (_lock)
            {
                // TranslationManager is a single instance, so it is subscribed to once.
                if (_source == null)
                {
                    _source = source;
                    source.LanguageChanged += OnLanguageChanged;
                }
                _listeners.Add(new WeakReference<IWeakEventListener>(listener));
            }
        }

        public static void RemoveListener(TranslationManager source, IWeakEventListener listener)
        {
            lock (_lock)
            {
                _listeners.RemoveAll(reference => !reference.TryGetTarget(out var target) || target == listener);
            }
        }

        private static void OnLanguageChanged(object sender, EventArgs e)
        {
            var alive = new List<IWeakEventListener>();
            lock (_lock)
            {
                _listeners.RemoveAll(reference => !reference.TryGetTarget(out var target));
                foreach (var reference in _listeners)
                {
                    if (reference.TryGetTarget(out var target))
                        alive.Add(target);
                }
            }

            foreach (var listener in alive)
                listener.ReceiveWeakEvent(typeof(LanguageChangedEventManager), sender, e);
        }
    }
}
