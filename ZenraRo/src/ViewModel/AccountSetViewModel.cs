/*
 * Backs an account-set management screen: it reads account-set rows through SetIntercalate into
 * AccountSetModels and, when PublicClass.IsIISsupported is "1", loads IIS virtual directories into
 * IISModels so the user can switch which directory's account sets are listed. Shared state lives
 * in static PublicClass fields (Path, VirtualName, SqlServer, credentials, EditionName), which
 * CheckServer, VDSelectionChanged and WriteInWebConfig read and write in turn. The constructor
 * runs CheckServer on a background task. CheckServer loads directories, syncs SelectedVD with
 * PublicClass, loads account sets, then writes an encrypted connection string through InstallData
 * when the directory is not ROOT. Both list loads hand their row filling to the UI dispatcher from
 * a new task.
 */
using DBUtility;
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using WELRENIX;
using ZenraRo.Command;
using ZenraRo.Core.Helper;
using ZenraRo.Core.MVVM;
using ZenraRo.Model;
using PublicClass = ZenraRo.Core.Helper.PublicClass;

namespace ZenraRo.ViewModel
{
    /// <summary>
    /// 帐套管理ViewModel
    /// </summary>
    public partial class AccountSetViewModel : ViewModelBase
    {
        /// <summary>
        /// Used only by WriteInWebConfig to encrypt the connection string; Helper below is used to
        /// log caught exceptions.
        /// </summary>
        DESEncrypt des = new DESEncrypt();
        CommonHelper Helper = new CommonHelper();

        #region 构造函数
        public AccountSetViewModel()
        {
            // Both panels start hidden; only CheckServer's IIS branch makes them visible.
            IsVisibility = Visibility.Collapsed;
            SystemCenterIsVisibility = Visibility.Collapsed;
            // CheckServer runs off the constructing thread, so the constructor returns before
            // directories and account sets are loaded, and the properties CheckServer sets raise
            // PropertyChanged from that task.
            Task.Factory.StartNew(CheckServer);//检查服务配置环境
        }
        #endregion  窗体绑定取数之类的操作

        #region  绑定
        private Visibility _IsVisibility;
        /// <summary>
        /// 主要用来区分BF和C/S查看界面的用的 BF查看的时候这个隐藏 C/S显示
        /// </summary>
        public Visibility IsVisibility
        {
            get { return _IsVisibility; }
            set
            {
                _IsVisibility = value;
                this.RaisePropertyChanged("IsVisibility");
            }
        }
        private Visibility _SystemCenterIsVisibility;
        /// <summary>
        /// 与系统管理中心公用账号和IP地址，仅在C/S结构下显示
        /// </summary>
        public Visibility SystemCenterIsVisibility
        {
            get { return _SystemCenterIsVisibility; }
            set
            {
                _SystemCenterIsVisibility = value;
                this.RaisePropertyChanged("SystemCenterIsVisibility");
            }
        }
        private AccountSetModel accountSetModel;
        /// <summary>
        /// 编辑绑定数据的时候用的对象
        /// </summary>
        public AccountSetModel AccountSetModel
        {
            get
            {
                // Lazy creation means a binding never reads null; creating the object here raises
                // no PropertyChanged.
                if (accountSetModel == null)
                {
                    accountSetModel = new AccountSetModel();
                }
                return accountSetModel;
            }
            set
            {
                accountSetModel = value;
                this.RaisePropertyChanged("AccountSetModel");
            }
        }
        private ObservableCollection<AccountSetModel> accountSetModels;
        /// <summary>
        /// 列表分页绑定的值
        /// </summary>
        public ObservableCollection<AccountSetModel> AccountSetModels
        {
            get
            {
                if (accountSetModels == null)
                {
                    accountSetModels = new ObservableCollection<AccountSetModel>();
                }
                return accountSetModels;
            }
            set
            {
                accountSetModels = value;
                this.RaisePropertyChanged("AccountSetModels");
            }
        }

        private AccountSetModel selectedItem;
        /// <summary>
        /// 列表框当前选中项
        /// </summary>
        public AccountSetModel SelectedItem
        {
            get
            {
                // With nothing selected, the getter hands back a fresh empty model instead of
                // null.
                if (selectedItem == null)
                {
                    selectedItem = new AccountSetModel();
                }
                return selectedItem;
            }
            set
            {
                selectedItem = value;
                this.RaisePropertyChanged("SelectedItem");
            }
        }
        #endregion

        /// <summary>
        /// 获取帐套数据绑定
        /// </summary>
        /// <returns></returns>
        public int GetAccountSetListData()
        {
            // Return codes: 0 when rows were found and their filling was queued, 1 when the query
            // returned no rows, 2 when an exception was logged. A 0 comes back before any row has
            // been added, because the adding runs later on another task.
            int ret = 0;
            try
            {
                // Assigning through the setter raises PropertyChanged, so the bound list empties
                // before the new rows arrive.
                AccountSetModels = new ObservableCollection<AccountSetModel>();

                SetIntercalate st = new SetIntercalate();
                // The ROOT directory is passed as an empty string; because SelectedVD defaults to
                // ROOT, a load before any selection queries with "".
                DataTable dt = st.GetDBName("程序",
                    SelectedVD.DirectoryName != "ROOT" ? SelectedVD.DirectoryName : "", true, PublicClass.IsIISsupported);
                if (dt.Rows.Count > 0)
                {
                    // The rows are added through the dispatcher because a collection bound to the
                    // view has to be changed on the UI thread; dt is captured by the closure.
                    Task.Factory.StartNew(delegate
                    {
                        Application.Current.Dispatcher.Invoke(new Action(delegate
                        {
                            // IDs count from 1 in row order, so three rows get IDs 1, 2 and 3.
                            int i = 1;
                            foreach (DataRow item in dt.Rows)
                            {
                                // The collection is read from the property on each pass, so rows
                                // go to whichever collection the property holds when the
                                // dispatcher runs.
                                ObservableCollection<AccountSetModel> dtList = this.AccountSetModels;
                                AccountSetModel model = new AccountSetModel();
                                model.ID = i;
                                // Each column maps to one model field by name; a DBNull value
                                // becomes an empty string through ToString.
                                model.SqlDbs = item["name"].ToString();
                                model.SqlServer = item["SqlName"].ToString();
                                model.SqlUser = item["SqlUser"].ToString();
                                model.SqlPwd = item["SqlPwd"].ToString();
                                model.DirectoryName = item["DirectoryName"].ToString();
                                model.EditionName = item["EditionName"].ToString();
                                model.DateTime = item["DateTime"].ToString();
                                dtList.Add(model);
                                i++;
                            }
                        }));
                    });
                }
                else ret = 1;
            }
            catch (Exception ex)
            {
                ret = 2;
                string[] sArray = { "", "获取帐套数据绑定异常", "错误原因", ex.ToString() };
                Helper.WriteLog(sArray);
            }
            return ret;
        }
        /// <summary>
        /// 往web.config配置文件里面写入数据
        /// </summary>
        private void WriteInWebConfig()
        {
            InstallData install = new InstallData();
            // The connection string holds server, user and password from PublicClass but no
            // database name. It is encrypted with a fixed key before the try block, so an
            // exception from encryption reaches the caller instead of being logged.
            string DConn = des.Encrypt("server=" + PublicClass.SqlServer + ";uid=" + PublicClass.SqlUser + ";pwd=" + PublicClass.SqlPwd, "DES_KEY_PLACEHOLDER");
            try
            {
                // The success box appears only when SetConnectionString returns true; false shows
                // nothing, and exceptions are logged.
                if (install.SetConnectionString(PublicClass.Path, DConn, PublicClass.SerVer) == true)
                {
                    CustomMessageBoxResult result = CustomMessageBox.Show("更改帐套成功！", CustomMessageBoxButton.Yes, CustomMessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                string[] sArray = { "", "往Web.config配置文件里面写入数据异常", "错误原因", ex.ToString() };
                Helper.WriteLog(sArray);
            }
        }
        /// <summary>
        /// 实现IIS下修改WEB站点的虚拟目录功能
        /// </summary>
        /// <returns></returns>
        public bool OptVirtualDirectory()
        {
            bool flag = false;
            try
            {
                // The list is seeded with the same ROOT entry, ID 0, that SelectedVD defaults to,
                // so ID 0 stands for "no directory chosen" in VDSelectionChanged.
                ObservableCollection<IISModel> list = new ObservableCollection<IISModel>();
                list.Add(new IISModel
                {
                    ID = 0,
                    VDActualPath = "",
                    DirectoryName = "ROOT",
                    UserName = "",
                    ActualPath = "",
                    Password = "",
                    AuthorizeText = ""
                });
                IISModels = list;
                DataTable dt = new DataTable();
                VirtualDirectoryHelper vh = new VirtualDirectoryHelper();
                // Only the first table of the returned DataSet is used, and it is copied before
                // the rows are read.
                dt = vh.ExecuteDataSet(VirtualDirectoryHelper.GetSqlCommandPT("权限校验", PublicClass.SqlServer, "")).Tables[0].Copy();
                if (dt.Rows.Count > 0)
                {
                    Task.Factory.StartNew(delegate
                    {
                        Application.Current.Dispatcher.Invoke(new Action(delegate
                        {
                            // Directory rows take IDs 1 to n, after the ROOT seed at 0.
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                int id = i + 1;
                                ObservableCollection<IISModel> vdList = this.IISModels;
                                IISModel model = new IISModel();
                                model.ID = id;
                                model.VDActualPath = dt.Rows[i]["VDActualPath"].ToString();
                                model.DirectoryName = dt.Rows[i]["DirectoryName"].ToString();
                                model.UserName = dt.Rows[i]["UserName"].ToString();
                                model.ActualPath = dt.Rows[i]["ActualPath"].ToString();
                                model.Password = dt.Rows[i]["Password"].ToString();
                                model.AuthorizeText = dt.Rows[i]["AuthorizeText"].ToString();
                                vdList.Add(model);
                            }
                        }));
                    });
                    // Set as soon as rows exist, before they are added. False, after no rows or an
                    // exception, makes CheckServer open the virtual directory management page.
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                string[] sArray = { "", "虚拟目录异常", "错误原因", ex.ToString() };
                Helper.WriteLog(sArray);
            }
            return flag;
        }
        #region 虚拟目录功能
        private ObservableCollection<IISModel> iISModels;
        /// <summary>
        /// 虚拟目录集合
        /// </summary>
        public ObservableCollection<IISModel> IISModels
        {
            get
            {
                if (iISModels == null)
                {
                    iISModels = new ObservableCollection<IISModel>();
                }
                return iISModels;
            }
            set
            {
                iISModels = value;
                this.RaisePropertyChanged("IISModels");
            }
        }
        private IISModel _SelectedVD;
        /// <summary>
        /// 虚拟目录当前选中项
        /// </summary>
        public IISModel SelectedVD
        {
            get
            {
                if (_SelectedVD == null)
                {
                    // The default is the ROOT placeholder with ID 0, matching the seed entry in
                    // OptVirtualDirectory.
                    _SelectedVD = new IISModel
                    {
                        ID = 0,
                        VDActualPath = "",
                        DirectoryName = "ROOT",
                        UserName = "",
                        ActualPath = "",
                        Password = "",
                        AuthorizeText = ""
                    };
                }
                return _SelectedVD;
            }
            set
            {
                _SelectedVD = value;
                this.RaisePropertyChanged("SelectedVD");
            }
        }

        /// <summary>
        /// Each read of a command property builds a new DelegateCommand.
        /// </summary>
        public ICommand VDSelectionChangedCommand
        {
            get
            {
                return new DelegateCommand(VDSelectionChanged);
            }
        }

        public ICommand VirtualDirectoryListCommand
        {
            get
            {
                return new DelegateCommand(obj => CommonHelper.ShowPageVirtualDirectoryManagement());
            }
        }

        public ICommand RegisterAccountSetCommand
        {
            get
            {
                return new DelegateCommand(LaunchProcess);
            }
        }

        public ICommand OneClickUpgradeCommand
        {
            get
            {
                return new DelegateCommand(obj => { });
            }
        }

        public ICommand AddAccountSetCommand
        {
            get
            {
                return new DelegateCommand(AddAccountSet);
            }
        }

        public ICommand EditAccountSetCommand
        {
            get
            {
                return new DelegateCommand(EditAccountSet);
            }
        }

        public ICommand DeleteAccountSetCommand
        {
            get
            {
                return new DelegateCommand(DeleteAccountSet);
            }
        }

        public ICommand UpdateAccountSetCommand
        {
            get
            {
                return new DelegateCommand(UpdateAccountSet);
            }
        }

        /// <summary>
        /// 检查帐套的产品版本信息
        /// </summary>
        private void EditionNameCheck(AccountSetModel Model)
        {
            SetIntercalate st = new SetIntercalate();
            DataTable dt = new DataTable();
            // Side effect: the global SqlDbs switches to this model's database before the product
            // lookup.
            PublicClass.SqlDbs = Model.SqlDbs;//将选中的帐套名称赋值给公共类的SqlDbs
            string DConn = Model.SqlConnection;
            // Looks up the product row matching the model's directory and edition name; both
            // values go through EscapeSql.
            dt = st.ExecuteDataTable("select f_Id_SA, f_NameChs_Products from t_Products where f_DirectoryName = '" + EscapeSql(Model.DirectoryName) + "' and f_NameChs_Products = '" + EscapeSql(Model.EditionName) + "'");
            if (dt.Rows.Count > 0)
            {
                // On a match, the model's Version and EditionName are overwritten from the table
                // before SetWebAccess gets the model's connection fields.
                Model.Version = dt.Rows[0]["f_Id_SA"].ToString();
                Model.EditionName = dt.Rows[0]["f_NameChs_Products"].ToString();
                bool result = st.SetWebAccess(Model.SqlConnection, Model.SqlServer, Model.DirectoryName, Model.EditionName, Model.SqlUser, Model.SqlDbs, Model.SqlPwd);
            }
            // Runs whether or not a product row matched, so the global edition name always follows
            // the model.
            PublicClass.EditionName = Model.EditionName;
        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote, e.g. O'Neil becomes O''Neil; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 检查服务配置环境
        /// </summary>
        private void CheckServer()
        {
            // The IIS mode flag is a string, and only "1" counts as on.
            if (PublicClass.IsIISsupported == "1")
            {
                IsVisibility = Visibility.Visible;
                SystemCenterIsVisibility = Visibility.Visible;
                // If no directories load, the management page opens and the method returns, so
                // account sets are not loaded and no config is written.
                if (OptVirtualDirectory() == false)
                {
                    CommonHelper.ShowPageVirtualDirectoryManagement();
                    return;
                }
                // If no virtual name is stored yet, the current selection (the ROOT default unless
                // set earlier) becomes the global directory and path. Otherwise the stored values
                // are copied into the selected object in place, which raises no SelectedVD change.
                if (string.IsNullOrEmpty(PublicClass.VirtualName))
                {
                    PublicClass.VirtualName = SelectedVD.DirectoryName;
                    PublicClass.Path = SelectedVD.ActualPath;
                }
                else
                {
                    SelectedVD.DirectoryName = PublicClass.VirtualName;
                    SelectedVD.ActualPath = PublicClass.Path;
                }
            }
            else
            {
                // Outside IIS mode the path is the application's run address.
                PublicClass.Path = PublicClass.RunAddress;
            }
            // The query uses SelectedVD.DirectoryName, which the branch above has just synced.
            if (GetAccountSetListData() == 1)
            {
                CustomMessageBoxResult result = CustomMessageBox.Show("当前目录下没有帐套信息！", CustomMessageBoxButton.Yes, CustomMessageBoxIcon.Warning);
            }
            // A null or any non-ROOT virtual name triggers the write, including in non-IIS mode.
            if (PublicClass.VirtualName != "ROOT") WriteInWebConfig();
        }

        /// <summary>
        /// 选择虚拟目录时触发的事件，供界面按钮权限控制
        /// </summary>
        private void VDSelectionChanged(object obj)
        {
            // ID 0 is the ROOT placeholder, so the user is asked to pick a real directory.
            if (SelectedVD.ID == 0)
            {
                MessageBoxResult result = MessageBox.Show("请选择虚拟目录！", "提示", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            else
            {
                if (SelectedVD.DirectoryName != "ROOT")
                {
                    // Path and VirtualName are set before WriteInWebConfig because it writes to
                    // PublicClass.Path; the account-set list is then reloaded for the new
                    // directory.
                    PublicClass.Path = SelectedVD.ActualPath;
                    PublicClass.VirtualName = SelectedVD.DirectoryName;
                    WriteInWebConfig();
                    int ret = GetAccountSetListData();
                    if (ret == 1)
                    {
                        CustomMessageBoxResult msg = CustomMessageBox.Show("当前目录下没有帐套信息！", CustomMessageBoxButton.Yes, CustomMessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // A listed entry named ROOT with a nonzero ID gets the previously stored path
                    // and name copied into it in place.
                    SelectedVD.ActualPath = PublicClass.Path;
                    SelectedVD.DirectoryName = PublicClass.VirtualName;
                }
            }
        }

        /// <summary>
        /// 打开帐套注册页面
        /// </summary>
        private static void LaunchProcess(object obj)
        {
            string url = string.Format("http://localhost:{0}/", (object)PublicClass.port);
            try
            {
                // "cmd /c start" with a hidden window hands the URL to the shell, which opens it
                // in the default handler.
                ProcessStartInfo info = new ProcessStartInfo("cmd", "/c start " + url);
                info.UseShellExecute = false;
                info.CreateNoWindow = true;
                Process process = Process.Start(info);
            }
            catch (Exception)
            {
                // Any failure to start the process shows the URL so the user can open it by hand.
                CustomMessageBoxResult result = CustomMessageBox.Show("无法打开页面，请手动访问：" + url, CustomMessageBoxButton.Yes, CustomMessageBoxIcon.Warning);
            }
        }
        #endregion
    }
}
