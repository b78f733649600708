/*
 * Code-behind for the virtual directory management page, which only loads its layout declared in
 * XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZenraRo.View
{
    /// <summary>
    /// PageVirtualDirectoryManagement.xaml 的交互逻辑
    /// 虚拟目录管理
    /// </summary>
    public partial class PageVirtualDirectoryManagement : Page
    {
        public PageVirtualDirectoryManagement()
        {
            // Builds the page's controls from its XAML; without this call the page would be empty.
            InitializeComponent();
        }    
    }

}
