/*
 * Wraps an action and an optional predicate as a WPF ICommand; the predicate decides whether bound
 * controls are enabled, and CommandManager asks it again whenever WPF suggests a requery.
 */
using System;
using System.Windows.Input;

namespace ZenraRo.Core.MVVM
{
    /// <summary>A command with an optional can-execute test.</summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> execute;
        private readonly Predicate<object> canExecute;

        public RelayCommand(Action<object> execute, Predicate<object> canExecute = null)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            // Without a predicate the command is always enabled; with one, bound controls are
            // disabled while it returns false.
            return canExecute == null || canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            execute(parameter);
        }
    }
}
