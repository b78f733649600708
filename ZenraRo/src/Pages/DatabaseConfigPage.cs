using System.Windows.Controls;
using ZenraRo.ViewModel;

namespace ZenraRo
{
    /// <summary>The database connection page (PageDBConfig) with its view model. A new page each call, so it shows current data.</summary>
    public static class DatabaseConfigPage
    {
        public static Page GetInstance()
        {
            return new ZenraRo.View.PageDBConfig { DataContext = new PageDBConfigViewModel() };
        }
    }
}
