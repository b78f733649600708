using System.Windows.Controls;
using ZenraRo.ViewModel;

namespace ZenraRo
{
    /// <summary>The virtual-directory list (PageVirtualDirectoryManagement) with its view model. A new page each call, so it shows current data.</summary>
    public static class VirtualDirectoryManagementPage
    {
        public static Page GetInstance()
        {
            return new ZenraRo.View.PageVirtualDirectoryManagement { DataContext = new PageVDMViewModel() };
        }
    }
}
