/*
 * Shows name and version details and opens web pages through Process.Start. The update window is
 * shared and reused. Closing the About window only hides it, so it can be shown again.
 */
using MahApps.Metro.Controls;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZenraRo.Core.Helper;

namespace ZenraRo.MetroWindow
{
    /// <summary>
    /// WindowAbout.xaml 的交互逻辑
    /// </summary>
    public partial class WindowAbout : MahApps.Metro.Controls.MetroWindow
    {
        /// <summary>
        /// Static, so every WindowAbout shares one update window, which is created on the first
        /// check-update click.
        /// </summary>
        private static WindowUpdate WinUpdate = null;
        public WindowAbout()
        {
            InitializeComponent();
        }

        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Joins the system name and edition with a single space, giving "{SystemName}
            // {RALMEVELEdition}".
            tbRALMEVELVersionType.Text = String.Format("{0} {1}", PublicClass.SystemName, PublicClass.RALMEVELEdition);
            tbRALMEVELVersion.Text = String.Concat(new string[]
			{
				"运行版本：",
				PublicClass.SerVer,
				"  ",
				PublicClass.SerEdition,
				"  64位"
			});
        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process Link = new System.Diagnostics.Process();
            Link.StartInfo.FileName = "http://www.vendor.example";
            Link.Start();
        }

        private void BtnUserAgreements_Click(object sender, RoutedEventArgs e)
        {
            using (System.Diagnostics.Process proc = new System.Diagnostics.Process())
            {
                proc.StartInfo.FileName = "http://" + PublicClass.RunAddress + "/page/eula.html";
                proc.Start();
            }
        }

        private void BtnCheckUpdate_Click(object sender, RoutedEventArgs e)
        {
            // One update window, hidden rather than closed (see WindowUpdate.MetroWindow_Closing).
            if (WinUpdate == null)
            {
                WinUpdate = new WindowUpdate();
            }
            // Show followed by Activate brings the update window to the front whether it is new,
            // hidden, or already open.
            WinUpdate.Show();
            WinUpdate.Activate();
        }

        private void MetroWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the close keeps this window object alive, so it can be shown again later.
            this.Hide();
            e.Cancel = true;
        }
    }
}
