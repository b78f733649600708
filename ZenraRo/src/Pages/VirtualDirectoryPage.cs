using System.Windows.Controls;

namespace ZenraRo
{
    /// <summary>The add/edit virtual-directory page (PageAddVirtualDirectory), which sets its own view model. A new page each call, so it shows current data.</summary>
    public static class VirtualDirectoryPage
    {
        public static Page GetInstance()
        {
            return new ZenraRo.View.PageAddVirtualDirectory();
        }
    }
}
