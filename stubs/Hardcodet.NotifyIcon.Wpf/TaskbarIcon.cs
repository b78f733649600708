// Stand-in for Hardcodet.NotifyIcon.Wpf (the package is not served here): TaskbarIcon, BalloonIcon
// and the XAML namespace "http://www.hardcodet.net/taskbar", as ZenraRo uses them. The tray icon
// itself is the framework's System.Windows.Forms.NotifyIcon.
using System;
using System.Windows;
using System.Windows.Markup;
using Forms = System.Windows.Forms;

[assembly: XmlnsDefinition("http://www.hardcodet.net/taskbar", "Hardcodet.Wpf.TaskbarNotification")]
[assembly: XmlnsPrefix("http://www.hardcodet.net/taskbar", "tb")]

namespace Hardcodet.Wpf.TaskbarNotification
{
    public enum BalloonIcon { None, Info, Warning, Error }

    /// <summary>A tray icon: double-click raises TrayMouseDoubleClick, right-click opens ContextMenu.</summary>
    public class TaskbarIcon : FrameworkElement, IDisposable
    {
        public static readonly RoutedEvent TrayMouseDoubleClickEvent = EventManager.RegisterRoutedEvent(
            "TrayMouseDoubleClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TaskbarIcon));

        private readonly Forms.NotifyIcon notifyIcon = new Forms.NotifyIcon();

        public TaskbarIcon()
        {
            Visibility = Visibility.Collapsed;
            // This stub always shows the generic system application icon and makes it visible at
            // construction. The library's TaskbarIcon takes its image from its IconSource
            // property, which this stub does not have.
            notifyIcon.Icon = System.Drawing.SystemIcons.Application;
            notifyIcon.Visible = true;
            notifyIcon.DoubleClick += (s, e) => RaiseEvent(new RoutedEventArgs(TrayMouseDoubleClickEvent, this));
            notifyIcon.MouseUp += (s, e) =>
            {
                if (e.Button == Forms.MouseButtons.Right && ContextMenu != null)
                {
                    ContextMenu.IsOpen = true;
                }
            };
        }

        public event RoutedEventHandler TrayMouseDoubleClick
        {
            add { AddHandler(TrayMouseDoubleClickEvent, value); }
            remove { RemoveHandler(TrayMouseDoubleClickEvent, value); }
        }

        public void ShowBalloonTip(string title, string message, BalloonIcon symbol)
        {
            Forms.ToolTipIcon icon = symbol == BalloonIcon.Info ? Forms.ToolTipIcon.Info
                : symbol == BalloonIcon.Warning ? Forms.ToolTipIcon.Warning
                : symbol == BalloonIcon.Error ? Forms.ToolTipIcon.Error : Forms.ToolTipIcon.None;
            notifyIcon.ShowBalloonTip(3000, title ?? string.Empty, message ?? string.Empty, icon);
        }

        public void Dispose()
        {
            notifyIcon.Dispose();
        }
    }
}
