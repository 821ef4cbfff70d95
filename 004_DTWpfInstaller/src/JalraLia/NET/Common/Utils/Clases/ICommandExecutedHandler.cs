using System;
using System.Windows.Input;

namespace JalraLia.NET.Common.Utils.Clases
{
    /// <summary>
    /// A command declared in XAML resources that only reports its execution through Executed,
    /// with the command parameter as the event argument.
    /// </summary>
    public class ICommandExecutedHandler : ICommand
    {
        public event EventHandler<object> Executed;

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            Executed?.Invoke(this, parameter);
        }
    }
}
