using ZenraRo.Core.MVVM;
using ZenraRo.HttpHelper;

namespace ZenraRo.Model
{
    /// <summary>State of the main window shared by the whole tool (one instance, from PageHelper).</summary>
    public class MainWindowModel : ViewModelBase
    {
        private string requestUrl;
        private string connectionString;
        private string winTitle;

        public static MainWindowModel GetInstance()
        {
            return PageHelper.GetDomainObject<MainWindowModel>();
        }

        public static MainWindowModel GetMainWindowModel()
        {
            return GetInstance();
        }

        public string RequestUrl
        {
            get { return requestUrl; }
            set { requestUrl = value; RaisePropertyChanged("RequestUrl"); }
        }

        /// <summary>The configuration the local API server is started with.</summary>
        public string ConnectionString
        {
            get { return connectionString; }
            private set { connectionString = value; RaisePropertyChanged("ConnectionString"); }
        }

        /// <summary>The title parts as a JSON array (see CommonHelper.RegisterCheck).</summary>
        public string WinTitle
        {
            get { return winTitle; }
            set { winTitle = value; RaisePropertyChanged("WinTitle"); }
        }

        public void SetConnectionString(string value)
        {
            ConnectionString = value;
        }
    }
}
