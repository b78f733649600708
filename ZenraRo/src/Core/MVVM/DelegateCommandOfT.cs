/*
 * Wraps an Action<T> as an always-enabled WPF ICommand that casts the command parameter to T.
 */
using System;
using System.Windows.Input;

namespace ZenraRo.Core.MVVM
{
    /// <summary>A command that runs an action with the command parameter cast to T.</summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> execute;

        public DelegateCommand(Action<T> execute)
        {
            this.execute = execute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // A null parameter becomes default(T), for example 0 for int, instead of failing to
            // unbox; any other parameter must be a T or the cast throws InvalidCastException.
            execute(parameter == null ? default(T) : (T)parameter);
        }
    }
}
