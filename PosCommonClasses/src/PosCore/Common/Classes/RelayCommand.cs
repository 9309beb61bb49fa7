using System;
using System.Windows.Input;
using System.Diagnostics;

namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// A generic RelayCommand, can be constructed without parameters for commands
    /// which don't require a parameter (like IncrementCounter()), or with a parameter
    /// in the form of RelayCommand<string>(e) (ie: RelayCommand<string>(SearchName(e));
    /// where "e" is the string parameter. The generic relayCommand(Of T) is keeping a
    /// strong type for the parameter of type T received by SearchName(parameter can be declared 
    /// as "String name" for example.
    /// </summary>
    /// <typeparam name="T">The type of the parameter passed to the generic relayCommand.</typeparam>
    public class RelayCommand<T> : ICommand
    {
        /// <summary>
        /// Both delegates are set once, in the constructor.
        /// </summary>
        private readonly Action<T> _execute;
        private readonly Predicate<T> _canExecute;

        /// <summary>
        /// Creates a new command that can always execute.
        /// </summary>
        /// <param name="execute">The execution logic. An execution logic must be provided, 
        /// which will not be individually specified (*to indicate that it is indispensable)</param>
        public RelayCommand(Action<T> execute)
            : this(execute, null)
        {
        }

        /// <summary>
        /// Creates a new command.
        /// </summary>
        /// <param name="execute">The execution logic.</param>
        /// <param name="canExecute">The execution status logic.</param>
        public RelayCommand(Action<T> execute, Predicate<T> canExecute)
        {
            // execute is mandatory. canExecute may be null, and then the command can always
            // execute.
            if (execute == null)
                throw new ArgumentNullException("execute");

            _execute = execute;
            _canExecute = canExecute;
        }

        public void RaiseCanExecuteChanged()
        {
            // CanExecuteChanged is raised only from here. Owners must call this after any state
            // that canExecute reads has changed.
            EventHandler handler = this.CanExecuteChanged;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        [DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            // The cast throws InvalidCastException when parameter is not a T. A null parameter
            // with a value-type T throws NullReferenceException.
            return _canExecute == null ? true : _canExecute((T)parameter);
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            // Follows the same cast rules as CanExecute.
            _execute((T)parameter);
        }
    }

    /// <summary>
    /// The generic RelayCommand supports IncrementCounter() which takes no parameter.
    /// you will construct it like this:
    /// "public ICommand IncrementCounterCommand { get; private set; }
    /// this.IncrementCounterCommand = new RelayCommand(IncrementCounter)"
    /// Since the default relayCommand constructor (as instantiated in the Default.xaml.cs behind code) is parameterless,
    /// this instanciation of the RelayCommand(generic) calls it,
    /// with _execute = execute; with the execute lambda expression method procedure.
    /// </summary>
    public class RelayCommand : ICommand
    {
        /// <summary>
        /// This variant ignores the command parameter in both CanExecute and Execute.
        /// </summary>
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        /// <summary>
        /// Creates a new command that can always execute.
        /// </summary>
        /// <param name="execute">The execution logic.</param>
        public RelayCommand(Action execute)
            : this(execute, null)
        {
        }

        /// <summary>
        /// Creates a new command.
        /// </summary>
        /// <param name="execute">The execution logic.</param>
        /// <param name="canExecute">The execution status logic.</param>
        public RelayCommand(Action execute, Func<bool> canExecute)
        {
            if (execute == null)
                throw new ArgumentNullException("execute");

            _execute = execute;
            _canExecute = canExecute;
        }

        public void RaiseCanExecuteChanged()
        {
            // Copying the handler to a local keeps a concurrent unsubscribe from nulling it
            // between the check and the call.
            EventHandler handler = this.CanExecuteChanged;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        [DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            return _canExecute == null ? true : _canExecute();
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            _execute();
        }
    }
}
