using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace ZenraRo.View
{
    /// <summary>
    /// 数据配置视图
    /// </summary>
    public partial class PageDBConfig : Page
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public PageDBConfig()
        {
            // Named controls such as txtServerIP and _busyIndicator stay null until this call
            // loads the XAML.
            InitializeComponent();
        }

        /// <summary>A PasswordBox cannot be bound, so the password goes to the view model here.</summary>
        private void TxtUserPwd_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((ViewModel.PageDBConfigViewModel)DataContext).UserPwd = txtUserPwd.Password;
        }
        
    }
}
