/*
 * Shows a warning message box with OK and Cancel, joining the given lines with CRLF into one text,
 * and returns the pressed button.
 */
using System.Windows;

namespace ZenraRo.Core.Helper
{
    public static class RALMEVELMessageBox
    {
        /// <summary>Shows the lines with OK and Cancel.</summary>
        public static MessageBoxResult ShowCancelOk(string title, string[] lines)
        {
            return MessageBox.Show(string.Join("\r\n", lines), title, MessageBoxButton.OKCancel, MessageBoxImage.Warning);
        }
    }
}
