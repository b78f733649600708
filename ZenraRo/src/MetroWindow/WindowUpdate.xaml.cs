/*
 * Provides a MahApps Metro window whose close request only hides it, so the same instance stays
 * reusable.
 */
using MahApps.Metro.Controls;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace ZenraRo.MetroWindow
{
    /// <summary>
    /// WindowUpdate.xaml 的交互逻辑
    /// </summary>
    public partial class WindowUpdate : MahApps.Metro.Controls.MetroWindow
    {
        public WindowUpdate()
        {
            InitializeComponent();
        }

        private void MetroWindow_Closing(object sender, CancelEventArgs e)
        {
            Hide();
            // Without cancelling, the window would still close and could not be shown again.
            e.Cancel = true;
        }
    }
}
