using System;
using System.Windows;
using System.Windows.Threading;

namespace ZenraRo.Manager
{
    public static class ViewManager
    {
        /// <summary>Brings the main window (opened from StartupUri) to the front once it is up.</summary>
        public static void ShowFrmMain()
        {
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(() =>
            {
                Window main = Application.Current.MainWindow;
                if (main != null)
                {
                    main.Show();
                    main.Activate();
                }
            }));
        }
    }
}
