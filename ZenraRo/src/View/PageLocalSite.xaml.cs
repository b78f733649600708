using System.Windows;
using System.Windows.Controls;
using ZenraRo.Command;

namespace ZenraRo.View
{
    /// <summary>
    /// The page the add-account-set page returns to ("/View/PageLocalSite.xaml"): it shows the
    /// account sets of the local site, that is, it opens the account-set list.
    /// </summary>
    public partial class PageLocalSite : Page
    {
        public PageLocalSite()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            CommonHelper.ShowPageAccountSetManagement();
        }
    }
}
