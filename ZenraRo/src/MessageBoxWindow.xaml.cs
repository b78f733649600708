/*
 * A modal-style dialog whose XAML binds to the window's own properties for its text, image and
 * which buttons appear. Each button handler stores its choice in Result and then closes the
 * window, so the caller reads Result once the window has closed.
 */
using MahApps.Metro.Controls;
using System.Windows;
using System.Windows.Controls;

namespace ZenraRo
{
    /// <summary>
    /// MessageBoxWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MessageBoxWindow : MahApps.Metro.Controls.MetroWindow
    {
        public string MessageBoxText { get; set; }
        public string ImagePath { get; set; }
        public Visibility OkButtonVisibility { get; set; }
        public Visibility CancelButtonVisibility { get; set; }
        public Visibility YesButtonVisibility { get; set; }
        public Visibility NoButtonVisibility { get; set; }
        public CustomMessageBoxResult Result { get; set; }

        public MessageBoxWindow()
        {
            InitializeComponent();
            // The properties raise no change notification, so set them before the window displays.
            this.DataContext = this;
            // All four buttons start hidden; a caller makes visible only the ones it needs.
            this.OkButtonVisibility = Visibility.Collapsed;
            this.YesButtonVisibility = Visibility.Collapsed;
            this.NoButtonVisibility = Visibility.Collapsed;
            this.CancelButtonVisibility = Visibility.Collapsed;
            // Stays None if the window is closed without pressing any button.
            this.Result = CustomMessageBoxResult.None;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // Result is assigned before Close so it is in place when the window closes.
            this.Result = CustomMessageBoxResult.OK;

            this.Close();
        }

        private void YesButton_Click(object sender, RoutedEventArgs e)
        {
            this.Result = CustomMessageBoxResult.Yes;

            this.Close();
        }

        private void NoButton_Click(object sender, RoutedEventArgs e)
        {
            this.Result = CustomMessageBoxResult.No;

            this.Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Result = CustomMessageBoxResult.Cancel;

            this.Close();
        }
    }
}
