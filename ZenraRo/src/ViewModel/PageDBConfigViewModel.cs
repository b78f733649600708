/*
 * Backs a database settings page. It loads the stored SQL Server address, user and password into
 * bindable properties. On save it checks that none of them is empty, rebuilds the shared
 * connection strings and tests them on a worker thread. Save connects through Install and checks
 * that the expected database exists. Only then does it copy the values into PublicClass, write
 * them encrypted to the DBConfig section and notify the service. ExcuteSave maps Save's result
 * text to an outcome on the UI thread: either the account set management page opens or a message
 * box is shown.
 */
using DBUtility;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using WELRENIX;
using ZenraRo.Command;
using ZenraRo.Core.Helper;
using ZenraRo.Core.MVVM;
using PublicClass = ZenraRo.Core.Helper.PublicClass;

namespace ZenraRo.ViewModel
{
    public class PageDBConfigViewModel : ViewModelBase
    {
        #region 变量
        /// <summary>
        /// Set to true when ExcuteSave starts, and back to false once the result is handled on the
        /// UI thread.
        /// </summary>
        private bool _IsBusy;
        private string _ServerIP;
        private string _UserName;
        private string _UserPwd;
        CommonHelper Helper = new CommonHelper();
        #endregion

        #region 构造函数
        public PageDBConfigViewModel()
        {
            // Fills the fields from the current PublicClass settings, so the page opens showing
            // the configuration that was last accepted.
            InitData();
        }
        #endregion

        #region 绑定属性
        public bool IsBusy
        {
            get { return _IsBusy;}
            set { _IsBusy = value; OnPropertyChanged("IsBusy"); }
        }
        public string ServerIP
        {
            get { return _ServerIP;}
            set { _ServerIP = value; OnPropertyChanged("ServerIP"); }
        }
        public string UserName
        {
            get { return _UserName;}
            set { _UserName = value; OnPropertyChanged("UserName"); }
        }
        public string UserPwd
        {
            get { return _UserPwd;}
            set { _UserPwd = value; OnPropertyChanged("UserPwd"); }
        }
        /// <summary>
        /// The getter builds a new RelayCommand on each read. The checks run in order (server,
        /// user, password), and only the first empty or null field is reported.
        /// </summary>
        public ICommand SaveCommand => new RelayCommand(async (obj) =>
        {
            string msg = string.Empty;
            if (string.IsNullOrEmpty(ServerIP))
                msg = "服务器地址不能为空!";
            else if (string.IsNullOrEmpty(UserName))
                msg = "用户名不能为空!";
            else if (string.IsNullOrEmpty(UserPwd))
                msg = "密码不能为空!";
            if (!string.IsNullOrEmpty(msg))
            {
                CustomMessageBox.Show(msg, CustomMessageBoxButton.OK, CustomMessageBoxIcon.Info);
                return;
            }
            // Both SQL Server strings use the same server and credentials and differ only in
            // Initial Catalog. Save rebuilds them again before testing.
            DbHelperSQLite.connectionString = string.Format("Data Source={0}", PublicClass.RunAddress);
            DbHelperSQL.connectionStringtext = string.Format("Data Source={0};Initial Catalog=torvelio_test;Persist Security Info=True;User ID={1};Password={2};Connect Timeout=60;MultipleActiveResultSets=True;Asynchronous Processing=true", ServerIP, UserName, UserPwd);
            DbHelperSQL.connectionStringtextSqlNew = string.Format("Data Source={0};Initial Catalog=torvelio_test_Sql;Persist Security Info=True;User ID={1};Password={2};Connect Timeout=60;MultipleActiveResultSets=True;Asynchronous Processing=true", ServerIP, UserName, UserPwd);
            await ExcuteSave();
        }, null);
        public ICommand CancelCommand => new RelayCommand((obj) =>
        {

        }, null);
        #endregion

        #region 私有方法
        private void InitData()
        {
            ServerIP = PublicClass.SqlServer;
            UserName = PublicClass.SqlUser;
            UserPwd = PublicClass.SqlPwd;
        }
        /// <summary>
        /// Runs in two stages. The first task calls Save on the thread pool and stores its text
        /// through the captured ReturnValues. The second task is scheduled on the caller's
        /// synchronization context, so this method must be entered from the UI thread.
        /// </summary>
        private async Task ExcuteSave()
        {
            IsBusy = true;
            //刷新数据库库存数据          
            string ReturnValues = string.Empty;
            Task task = Task.Factory.StartNew(() =>
            {
                ReturnValues = Save();
                // Keeps the worker running, and IsBusy true, for one extra second after Save
                // returns.
                Thread.Sleep(1000);
            });
            await task;
            task = Task.Factory.StartNew(() =>
            {
                try
                {
                    IsBusy = false;
                    string msg = string.Empty;
                    // The comparisons are exact string matches against Save's return values. Two
                    // different failures share one message. Any other text, such as the connection
                    // failure text, is shown unchanged.
                    if (ReturnValues == "正确!")
                    {
                        msg = "数据库设置保存成功!";
                    }
                    else if (ReturnValues == "不是银医通数据库!" || ReturnValues == "数据库还未设置!")
                    {
                        msg = "服务地址：没有此数据库数据!";
                    }
                    else if (ReturnValues == "服务地址设置有问题，请重新设置!")
                    {
                        msg = "服务地址设置有问题，请重新设置!";
                    }
                    else
                    {
                        msg = ReturnValues;
                    }
                    // On success no message box is shown. The status flag is set, VirtualName is
                    // cleared and the account set management page is opened.
                    if (msg == "数据库设置保存成功!")
                    {
                        ZenraRo.Core.Helper.PublicClass.DatabaseConnectionStatus = true;
                        ZenraRo.Core.Helper.PublicClass.VirtualName = string.Empty;
                        CommonHelper.ShowPageAccountSetManagement();
                    }
                    else
                        CustomMessageBox.Show(msg, CustomMessageBoxButton.OK, CustomMessageBoxIcon.Info);
                }
                catch (Exception ex)
                {
                    // Errors raised while showing the result are logged and not rethrown. IsBusy
                    // has already been reset by this point.
                    string StrErrorInfo = "PageDBConfigViewModel-->>Save";
                    string[] StrInfo = new string[2];
                    StrInfo[0] = "测试数据库";
                    StrInfo[1] = ex.Message;
                    Lierda.WPFHelper.LogHelper.WriteMessage(StrErrorInfo, StrInfo);
                }
            }, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
            await task;
        }
        /// <summary>
        /// Returns a status text that ExcuteSave matches exactly. The steps run in order: connect,
        /// check that the database exists, persist the settings, then check VirtualName. Because of
        /// this order, a VirtualName failure is reported after the new settings are already saved.
        /// </summary>
        private string Save()
        {
            DESEncrypt desI = new DESEncrypt();
            string ReturnValues = "正确!";
            #region 测试数据库
            try
            {
                // Built from the page's properties before Install is created, so the test targets
                // the values just entered.
                DbHelperSQL.connectionStringtext = string.Format("Data Source={0};Initial Catalog=torvelio_test;Persist Security Info=True;User ID={1};Password={2};Connect Timeout=60;MultipleActiveResultSets=True;Asynchronous Processing=true", ServerIP, UserName, UserPwd);
                DbHelperSQL.connectionStringtextSqlNew = string.Format("Data Source={0};Initial Catalog=torvelio_test_Sql;Persist Security Info=True;User ID={1};Password={2};Connect Timeout=60;MultipleActiveResultSets=True;Asynchronous Processing=true", ServerIP, UserName, UserPwd);
                Install install = new Install();
                #region 测试数据库连接是否正确
                bool IsInitialized = install.Connect();
                if (IsInitialized == false)
                {
                    // Restores the strings from PublicClass, which still holds the last accepted
                    // values. A failed test therefore does not leave the shared strings pointing
                    // at the untested server.
                    DbHelperSQL.connectionStringtext = string.Format("Data Source={0};Initial Catalog=torvelio_test;Persist Security Info=True;User ID={1};Password={2};Connect Timeout=60;MultipleActiveResultSets=True;Asynchronous Processing=true", PublicClass.SqlServer, PublicClass.SqlUser, PublicClass.SqlPwd);
                    DbHelperSQL.connectionStringtextSqlNew = string.Format("Data Source={0};Initial Catalog=torvelio_test_Sql;Persist Security Info=True;User ID={1};Password={2};Connect Timeout=60;MultipleActiveResultSets=True;Asynchronous Processing=true", PublicClass.SqlServer, PublicClass.SqlUser, PublicClass.SqlPwd);
                    // string.Format with no arguments returns the text unchanged, so ExcuteSave
                    // shows it verbatim.
                    return string.Format("数据库连接失败!", new object[0]);
                }
                #endregion
                if (install.IsExistTORVELIO())
                {
                    // PublicClass is changed only after both the connection and the existence
                    // check succeed.
                    PublicClass.SqlServer = ServerIP;
                    PublicClass.SqlUser = UserName;
                    PublicClass.SqlPwd = UserPwd;
                    // Each value is encrypted with DESEncrypt before it is written under the
                    // DBConfig section.
                    PublicClass.WriteConfig("SqlServer", desI.Encrypt(PublicClass.SqlServer, "YOUR_DES_KEY"), "DBConfig");
                    PublicClass.WriteConfig("SqlUser", desI.Encrypt(PublicClass.SqlUser, "YOUR_DES_KEY"), "DBConfig");
                    PublicClass.WriteConfig("SqlPwd", desI.Encrypt(PublicClass.SqlPwd, "YOUR_DES_KEY"), "DBConfig");
                    // Runs only when IsIISsupported is exactly the string "1".
                    if (PublicClass.IsIISsupported == "1")
                        Helper.UpdateIISConfig();
                    // Sends text in the form "SqlServer=DBHOST;Port=1433", built from the newly
                    // saved server and PublicClass.port.
                    ServiceHelper.GetInstance().SendMessage(string.Concat("SqlServer=", PublicClass.SqlServer, ";Port=", PublicClass.port.ToString()));
                }
                else
                {
                    DbHelperSQL.connectionStringtext = string.Format("Data Source={0};Initial Catalog=torvelio_test;Persist Security Info=True;User ID={1};Password={2};Connect Timeout=60;MultipleActiveResultSets=True;Asynchronous Processing=true", PublicClass.SqlServer, PublicClass.SqlUser, PublicClass.SqlPwd);
                    DbHelperSQL.connectionStringtextSqlNew = string.Format("Data Source={0};Initial Catalog=torvelio_test_Sql;Persist Security Info=True;User ID={1};Password={2};Connect Timeout=60;MultipleActiveResultSets=True;Asynchronous Processing=true", PublicClass.SqlServer, PublicClass.SqlUser, PublicClass.SqlPwd);
                    return "不是银医通数据库!";
                }
            }
            catch (Exception ex)
            {
                string StrErrorInfo = "PageDBConfigViewModel-->>Save";
                string[] StrInfo = new string[2];
                StrInfo[0] = "测试数据库";
                StrInfo[1] = ex.Message;
                Lierda.WPFHelper.LogHelper.WriteMessage(StrErrorInfo, StrInfo);
                // Any exception thrown in the test block ends up here, including ones from the
                // config writes. The connection strings are not restored on this path.
                return "数据库还未设置!";
            }
            #endregion
            try
            {
                // Only whether IsIPv6 throws on VirtualName matters here. A throw is logged and
                // reported as a service address problem.
                PublicClass.IsIPv6(PublicClass.VirtualName);
            }
            catch (Exception ex)
            {
                string StrErrorInfo = "PageDBConfigViewModel-->>Save";
                string[] StrInfo = new string[2];
                StrInfo[0] = "服务地址";
                StrInfo[1] = ex.Message;
                Lierda.WPFHelper.LogHelper.WriteMessage(StrErrorInfo, StrInfo);
                return "服务地址设置有问题，请重新设置!";
            }
            // Reaching this line means every check passed, so the initial success text is
            // returned.
            return ReturnValues;
        }
        #endregion
    }
}
