/*
 * Registers handlers on three last-chance exception events once Init is called: the app domain,
 * unobserved tasks and, when a WPF Application exists, its dispatcher. Each handler logs through
 * LogHelper, and only the dispatcher one also shows the message and marks it handled so the UI
 * thread keeps running.
 */
using System;
using System.Threading.Tasks;
using System.Windows;

namespace ZenraRo.Core
{
    /// <summary>Logs the exceptions nothing else caught and tells the user about those on the UI thread.</summary>
    public class CrashHandler
    {
        public static CrashHandler Instance { get; } = new CrashHandler();

        public void Init()
        {
            AppDomain.CurrentDomain.UnhandledException += (s, e) =>
                LogHelper.Log.WriteLog("UnhandledException", new[] { Convert.ToString(e.ExceptionObject) });
            TaskScheduler.UnobservedTaskException += (s, e) =>
            {
                LogHelper.Log.WriteLog("UnobservedTaskException", new[] { e.Exception.ToString() });
                e.SetObserved();
            };
            // Init must run after the Application object exists, or the UI-thread hook is skipped.
            if (Application.Current != null)
            {
                Application.Current.DispatcherUnhandledException += (s, e) =>
                {
                    LogHelper.Log.WriteLog("DispatcherUnhandledException", new[] { e.Exception.ToString() });
                    MessageBox.Show(e.Exception.Message, "错误", MessageBoxButton.OK, MessageBoxImage.Error);
                    e.Handled = true;
                };
            }
        }
    }
}
