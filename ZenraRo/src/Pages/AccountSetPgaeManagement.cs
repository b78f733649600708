using System.Windows.Controls;
using ZenraRo.ViewModel;

namespace ZenraRo
{
    /// <summary>The add-account-set page (PageAddAccountSet) with its view model. A new page each call, so it shows current data.</summary>
    public static class AccountSetPgaeManagement
    {
        public static Page GetInstance()
        {
            return new ZenraRo.View.PageAddAccountSet { DataContext = new PageAddAccountSetViewModel() };
        }
    }
}
