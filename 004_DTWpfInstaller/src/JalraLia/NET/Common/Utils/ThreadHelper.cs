using System;
using System.Windows;

namespace JalraLia.NET.Common.Utils
{
    public static class ThreadHelper
    {
        /// <summary>
        /// Runs the action on the application's dispatcher. By default the call waits until the
        /// action has run; with synchronous false it is queued and the call returns at once.
        /// </summary>
        public static void ExecuteInMainDispatcher(Action action, bool synchronous = true)
        {
            var dispatcher = Application.Current.Dispatcher;

            if (synchronous)
                dispatcher.Invoke(action);
            else
                dispatcher.BeginInvoke(action);
        }
    }
}
