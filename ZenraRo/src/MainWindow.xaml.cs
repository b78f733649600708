/*
 * Hosts the main page frame and a tray icon, and keeps the application running in the tray when
 * the window is closed. The constructor points CommonHelper's page-showing delegates at this
 * window's Frame, so other code can switch pages without holding a reference to the window.
 * Closing either hides the window to the tray, when PublicClass.WindowMinimizing is set, or ends
 * the process. The tray double-click and the open-panel handler bring the window back. The only
 * state kept between calls is the flag that limits the tray balloon to one showing.
 */
using MahApps.Metro.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.Controls;

using System.Windows.Media.Animation;
using ZenraRo.Command;
using ZenraRo.Core.Helper;

namespace ZenraRo
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : MahApps.Metro.Controls.MetroWindow
    {
        /// <summary>
        /// Starts true and is cleared after the minimize-to-tray balloon is shown, so that balloon
        /// appears only on the first hide.
        /// </summary>
        private bool IsWindowMinimizingInfo;
        public MainWindow()
        {
            IsWindowMinimizingInfo = true;
            InitializeComponent();
            
            // These delegates must be set after InitializeComponent because Frame is created
            // there; each call navigates to whatever object that page's GetInstance returns.
            CommonHelper.ShowPageAddAccountSet = () => Frame.Navigate(AccountSetPgaeManagement.GetInstance());
            CommonHelper.ShowPageAccountSetManagement = () => Frame.Navigate(AccountSetManagementPage.GetInstance());
            CommonHelper.ShowPageVirtualDirectoryManagement = () => Frame.Navigate(VirtualDirectoryManagementPage.GetInstance());
            CommonHelper.ShowPageAddVirtualDirectory = () => Frame.Navigate(VirtualDirectoryPage.GetInstance());
            CommonHelper.ShowPageDBConfig = () => Frame.Navigate(DatabaseConfigPage.GetInstance());
            DataContext = new ViewModel.MainViewModel();
        }

        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            // Ends the process directly instead of closing the window, so the hide-to-tray branch
            // in MetroWindow_Closing is not used.
            PublicClass.exit = true;
            Environment.Exit(0);
        }


        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            myNotifyIcon.ShowBalloonTip(PublicClass.SystemName, "正在运行！", Hardcodet.Wpf.TaskbarNotification.BalloonIcon.Info);
        }

        private void MetroWindow_StateChanged(object sender, EventArgs e)
        {
        }
        private void OpenPanel_Click(object sender, EventArgs e)
        {
            // Hiding to the tray cleared both the taskbar entry and the visibility, so both are
            // restored here.
            this.ShowInTaskbar = true;
            if (this.Visibility == System.Windows.Visibility.Hidden)
            {
                this.Visibility = System.Windows.Visibility.Visible;
            }
            //show the window in preferred state
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new Action(delegate
            {
                // Queued at Background priority so the state change and Activate run after the
                // window has become visible again; setting Normal also restores a minimized
                // window.
                this.WindowState = System.Windows.WindowState.Normal;
                this.Activate();
            }));
        }
        private void MetroWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With the minimizing setting on, the close is cancelled and the window is only
            // hidden, so the process keeps running behind the tray icon.
            if (PublicClass.WindowMinimizing)
            {
                e.Cancel = true;
                this.Visibility = System.Windows.Visibility.Hidden;
                this.ShowInTaskbar = false;
                if (IsWindowMinimizingInfo)
                {
                    myNotifyIcon.ShowBalloonTip(PublicClass.SystemName, "最小化到托盘！", Hardcodet.Wpf.TaskbarNotification.BalloonIcon.Info);
                    IsWindowMinimizingInfo = false;
                }
            }
            else
            {
                // Without that setting, closing the window ends the whole process with exit code
                // 0.
                Environment.Exit(0);
            }
        }

        private void MyNotifyIcon_TrayMouseDoubleClick(object sender, RoutedEventArgs e)
        {
            // Same restore steps as OpenPanel_Click, so the window reappears in the taskbar in its
            // normal state.
            this.ShowInTaskbar = true;
            if (this.Visibility == System.Windows.Visibility.Hidden)
            {
                this.Visibility = System.Windows.Visibility.Visible;
            }
            //show the window in preferred state
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new Action(delegate
            {
                this.WindowState = System.Windows.WindowState.Normal;
                this.Activate();
            }));
        }
    }
}
