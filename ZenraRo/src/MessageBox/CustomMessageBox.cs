/*
 * Builds a MessageBoxWindow with the system name as title, the text, a single visible button and
 * an icon image from the Source folder, shows it modally on the UI thread, and returns its Result.
 */
using System;
using System.IO;
using System.Windows;
using ZenraRo.Core.Helper;

namespace ZenraRo
{
    /// <summary>Shows a MessageBoxWindow on the UI thread and returns the button pressed.</summary>
    public static class CustomMessageBox
    {
        public static CustomMessageBoxResult Show(string text, CustomMessageBoxButton button, CustomMessageBoxIcon icon)
        {
            Func<CustomMessageBoxResult> show = () =>
            {
                MessageBoxWindow box = new MessageBoxWindow { Title = PublicClass.SystemName, MessageBoxText = text };
                box.OkButtonVisibility = button == CustomMessageBoxButton.OK ? Visibility.Visible : Visibility.Collapsed;
                box.YesButtonVisibility = button == CustomMessageBoxButton.Yes ? Visibility.Visible : Visibility.Collapsed;
                // Only Warning picks Warning.png, and Info and Information both use Info.png; a
                // missing file leaves the window without an image.
                string image = Path.Combine(PublicClass.RunAddress, "Source", icon == CustomMessageBoxIcon.Warning ? "Warning.png" : "Info.png");
                box.ImagePath = File.Exists(image) ? image : null;
                // Clearing the context first makes the next assignment a real change, so the
                // bindings read the properties set above again.
                box.DataContext = null;
                box.DataContext = box;
                box.ShowDialog();
                return box.Result;
            };
            // Off the UI thread, Dispatcher.Invoke runs the dialog there and returns its result to
            // the caller.
            return Application.Current.Dispatcher.CheckAccess() ? show() : Application.Current.Dispatcher.Invoke(show);
        }
    }
}
