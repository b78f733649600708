/*
 * Runs an action on the WPF UI thread and waits for it; it runs inline when the caller is already
 * there or when no Application exists.
 */
using System;
using System.Windows;

namespace ZenraRo.Core
{
    /// <summary>Runs work on the UI thread.</summary>
    public class SystemContext
    {
        public static SystemContext Current { get; } = new SystemContext();

        public void Invoke(Action action)
        {
            if (Application.Current == null || Application.Current.Dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                // Dispatcher.Invoke blocks the caller until the action has finished on the UI
                // thread.
                Application.Current.Dispatcher.Invoke(action);
            }
        }
    }
}
