/*
 * Wraps an Action<object> as a WPF ICommand that is always enabled and passes the command
 * parameter straight to the action.
 */
using System;
using System.Windows.Input;

namespace ZenraRo.Core.MVVM
{
    /// <summary>A command that runs an action with the command parameter.</summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action<object> execute;

        public DelegateCommand(Action<object> execute)
        {
            this.execute = execute;
        }

        /// <summary>
        /// Handlers are handed to CommandManager.RequerySuggested, so WPF raises the event when it
        /// decides commands should be re-queried.
        /// </summary>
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
            execute(parameter);
        }
    }
}
