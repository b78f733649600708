using System.Windows.Controls;
using ZenraRo.ViewModel;

namespace ZenraRo
{
    /// <summary>The account-set list (PageAccountSetManagement) with its view model. A new page each call, so it shows current data.</summary>
    public static class AccountSetManagementPage
    {
        public static Page GetInstance()
        {
            return new ZenraRo.View.PageAccountSetManagement { DataContext = new AccountSetViewModel() };
        }
    }
}
