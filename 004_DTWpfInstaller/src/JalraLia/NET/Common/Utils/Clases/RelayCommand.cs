using System;
using System.Windows.Input;

namespace JalraLia.NET.Common.Utils.Clases
{
	///<summary>
	/// A command whose sole purpose is to relay its functionality to other
	/// objects by invoking delegates. The default return value for the CanExecute
	/// method is 'true'. This class allows you to accept command parameters in the
	/// Execute and CanExecute callback methods.
	///</summary>
	public class RelayCommand<T> : ICommand
	{
	    private readonly Action<T> _execute;
		private readonly Predicate<T> _canExecute;

		public RelayCommand(Action<T> execute) : this(execute, null) { }

		///<summary>
		/// Creates a new command.
		///</summary>
        public RelayCommand(Action<T> execute, Predicate<T> canExecute)
		{
			if (execute == null)
				throw new ArgumentNullException("execute");

			_execute = execute;
			_canExecute = canExecute;
		}
		///<summary>
		///Defines the method that determines whether the command can execute in its current state.
		///</summary>
		///<param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
		///<returns>
		///true if this command can be executed; otherwise, false.
		///</returns>
		[System.Diagnostics.DebuggerStepThrough]
        public bool CanExecute(object parameter)
		{
			// The parameter is cast to T. A null parameter gives default(T) for reference types
			// and throws for value types, and an object of the wrong type also throws.
			return _canExecute == null ? true : _canExecute((T)parameter);
		}

		///<summary>
		///Occurs when changes occur that affect whether or not the command should execute.
		///</summary>
		public event EventHandler CanExecuteChanged
		{
			add
			{
				// Without a predicate the answer never changes, so handlers are not attached to
				// the global RequerySuggested event.
				if (_canExecute != null)
					CommandManager.RequerySuggested += value;
			}
			remove
			{
				if (_canExecute != null)
					CommandManager.RequerySuggested -= value;
			}
		}

		///<summary>
		///Defines the method to be called when the command is invoked.
		///</summary>
		///<param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
		public void Execute(object parameter)
		{
			_execute((T)parameter);
		}

        /// <summary>
        /// Asks WPF to re-query every command, not just this one.
        /// </summary>
        public void FireCanExecuteChanged()
        {
            CommandManager.InvalidateRequerySuggested();
        }
	}

    /// <summary>
    /// A parameterless command. The parameter passed to CanExecute and Execute is ignored.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;
        /// <summary>
        /// A local copy of the subscribers, so OnCanExecuteChanged can notify this command alone
        /// without a global requery.
        /// </summary>
        private EventHandler _eventHandler;

        public RelayCommand(Action execute) : this(execute, null) { }

        ///<summary>
        /// Creates a new command.
        ///</summary>
        public RelayCommand(Action execute, Func<bool> canExecute)
        {
            if (execute == null)
                throw new ArgumentNullException("execute");

            _execute = execute;
            _canExecute = canExecute;
        }
        ///<summary>
        ///Defines the method that determines whether the command can execute in its current state.
        ///</summary>
        ///<param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
        ///<returns>
        ///true if this command can be executed; otherwise, false.
        ///</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            return _canExecute == null ? true : _canExecute();
        }

        public void OnCanExecuteChanged()
        {
            if (_eventHandler != null)
            {
                // Handlers get null for the event args. Because handlers are only stored when
                // there is a predicate, this does nothing when there is none.
                _eventHandler(this, null);
            }
        }

        ///<summary>
        ///Occurs when changes occur that affect whether or not the command should execute.
        ///</summary>
        public event EventHandler CanExecuteChanged
        {
            add
            {
                // Handlers are added both to RequerySuggested and to the local list, and removed
                // from both, so both stay in step.
                if (_canExecute != null)
                {
                    CommandManager.RequerySuggested += value;
                    _eventHandler += value;
                }
            }
            remove
            {
                if (_canExecute != null)
                {
                    CommandManager.RequerySuggested -= value;
                    _eventHandler -= value;
                }
            }
        }

        ///<summary>
        ///Defines the method to be called when the command is invoked.
        ///</summary>
        ///<param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
        public void Execute(object parameter)
        {
            _execute();
        }

        public void FireCanExecuteChanged()
        {
            CommandManager.InvalidateRequerySuggested();
        }
    }
}
