/*
 * Drives the main window's startup check and its menu commands. The constructor queues AsyncAccess
 * on the WPF dispatcher. AsyncAccess first runs on a worker task: registration, folder setup, SQL
 * script extraction and execution, restoring the connection XML, and the IIS and port check. It
 * then returns to the UI thread to show a message and open the database configuration page, the
 * window settings dialog or the account management page. The steps share the RetValue field, the
 * local Continue flag and the static MainWindowModel, whose request URL and connection string they
 * set. Several steps write their failures to a file under PublicClass.FileERR instead of throwing.
 */
using DBUtility;
using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using WELRENIX;
using ZenraRo.Command;
using ZenraRo.Core.Helper;
using ZenraRo.Core.MVVM;
using ZenraRo.HttpHelper;
using ZenraRo.MetroWindow;
using ZenraRo.Model;
using PublicClass = ZenraRo.Core.Helper.PublicClass;

namespace ZenraRo.ViewModel
{
    /// <summary>
    /// Every bindable property below raises PropertyChanged with its own name on each set, even
    /// when the new value equals the old one.
    /// </summary>
    public class MainViewModel : ViewModelBase
    {
        private string _MainTitle;
        public string MainTitle
        {
            get { return _MainTitle; }
            set
            {
                _MainTitle = value;
                base.RaisePropertyChanged("MainTitle");
            }
        }
        private bool _Intercalate;
        public bool Intercalate
        {
            get { return _Intercalate; }
            set
            {
                _Intercalate = value;
                base.RaisePropertyChanged("Intercalate");
            }
        }
        /// <summary>
        /// Read by IsIISsupported for the occupied-port check, and shown in the port failure
        /// message.
        /// </summary>
        private int _Port;
        public int Port
        {
            get { return _Port; }
            set 
            { 
                _Port = value;
                base.RaisePropertyChanged("Port");
            }
        }
        private string _ServerIP;
        public string ServerIP
        {
            get { return _ServerIP; }
            set 
            { 
                _ServerIP = value;
                base.RaisePropertyChanged("ServerIP");
            }
        }
        private string _UserName;
        public string UserName
        {
            get { return _UserName; }
            set 
            { 
                _UserName = value;
                base.RaisePropertyChanged("UserName");
            }
        }
        private string _UserPwd;
        public string UserPwd
        {
            get { return _UserPwd; }
            set 
            { 
                _UserPwd = value;
                base.RaisePropertyChanged("UserPwd");
            }
        }
        private string _EditionName;
        public string EditionName
        {
            get { return _EditionName; }
            set 
            { 
                _EditionName = value;
                base.RaisePropertyChanged("EditionName");
            }
        }
        private string _SqlDbs;
        public string SqlDbs
        {
            get { return _SqlDbs; }
            set 
            { 
                _SqlDbs = value;
                base.RaisePropertyChanged("SqlDbs");
            }
        }
        
        #region 登录状态
        private string _IfOpt;
        public string IfOpt
        {
            get { return _IfOpt; }
            set
            {
                _IfOpt = value;
                base.RaisePropertyChanged("IfOpt");
            }
        }
        #endregion
        DESEncrypt des = new DESEncrypt();
        CommonHelper Helper = new CommonHelper();
        //返回到Center的值
        string RetValue = string.Empty;
        /// <summary>
        /// Shared by all MainViewModel instances and filled lazily by the static property's getter
        /// on first access.
        /// </summary>
        private static MainWindowModel _MainWindowModel;

        /// <summary>
        /// The commands are assigned first, then AsyncAccess is queued with BeginInvoke, so it runs
        /// later on the dispatcher's thread rather than inside the constructor.
        /// </summary>
        public MainViewModel()
        {
            WindowSettingCommand = new DelegateCommand(OnWindowSetting);
            WindowAboutCommand = new DelegateCommand(OnWindowAbout);
            Application.Current.Dispatcher.BeginInvoke(new Action(async () =>
            {
                await AsyncAccess();
            }));
        }

        public static MainWindowModel MainWindowModel
        {
            get
            {
                if (null == _MainWindowModel)
                {
                    // Resolved once through PageHelper; a later set replaces it for every caller.
                    _MainWindowModel = PageHelper.GetDomainObject<MainWindowModel>();
                }

                return MainViewModel._MainWindowModel;
            }
            set
            {
                _MainWindowModel = value;
            }
        }

        /// <summary>
        /// 点击修改数据库配置信息命令
        /// </summary>
        public ICommand DatabaseConfigCommand
        {
            get
            {
                // A new command object is built on each get, and any exception from opening the
                // configuration page is swallowed.
                return new DelegateCommand(obj => 
                {
                    try
                    {
                        CommonHelper.ShowPageDBConfig();
                    }
                    catch 
                    {
                    }
                });
            }
        }

        delegate void FlushClient();//代理

        /// <summary>
        /// 登录主界面时验证数据库连接
        /// </summary>
        public async Task AsyncAccess()
        {
            // Set only inside the worker task when the first checks pass, and cleared again on the
            // port failure path; at the end it decides whether the account page opens.
            bool Continue = false;
            // Created cold and started below on the default scheduler, so the registration, file
            // and process work stays off the UI thread.
            Task checkTask = new Task(() =>
            {
                Helper.RegisterCheck();
                MainViewModel.MainWindowModel.RequestUrl = string.Empty;
                // The address is assembled from PublicClass parts and the literal segments exactly
                // as written, ending in the AccessibilityApi action.
                MainViewModel.MainWindowModel.RequestUrl = PublicClass.SystemName + PublicClass.SerVer + "555" + PublicClass.SerEdition + "RALMEVEL" + PublicClass.RALMEVELEdition + "/StartSoftwareAction/AccessibilityApi";
                // Sets an initial connection string, which IsIISsupported may replace later on
                // either of its branches.
                MainViewModel.MainWindowModel.SetConnectionString(PublicClass.SystemName + "_555_APIWebServer.exe.Config");
                // Order matters. The folders must exist before UnZip lists the UpGrade folder,
                // because Directory.GetFiles throws on a missing path. The extractor runs before
                // UnZip, and DataConfigXML runs last.
                JudgeFolderDoesItExist();
                UnzipBangwoba();
                UnZip();
                DataConfigXML();

                string[] errorValues =
                {
                    "数据库服务未启动",
                    "数据库不存在",
                    "数据库版本不匹配",
                    "未选择数据库"
                };
                // A value in this list keeps Continue false and is reported below. Any other
                // value, including the initial empty string, counts as connected and is replaced
                // by the IIS and port result. Example: RetValue is empty, the port is free and
                // nothing throws, so IsIISsupported returns an empty string and the account page
                // opens.
                if (!errorValues.Contains(RetValue))
                {
                    //连接数据库
                    PublicClass.DatabaseConnectionStatus = true;
                    Continue = true;
                    RetValue = IsIISsupported();
                }
            });
            checkTask.Start();
            await checkTask;

            // Scheduled on the synchronization context captured here. Because AsyncAccess was
            // started from the dispatcher, that context is the UI thread, which MessageBox and the
            // page helpers need.
            await Task.Factory.StartNew(() =>
            {
                try
                {
                    string message = string.Empty;
                    // Maps the result to user text, and unmatched values, such as an exception
                    // message from IsIISsupported, are shown unchanged. Example: with Port 1433
                    // and that port occupied, the text asks whether to change the settings for
                    // port 1433.
                    switch (RetValue)
                    {
                        case "数据库未连接":
                            message = "数据库未连接，请检查数据库服务";
                            break;
                        case "数据库连接失败":
                            message = "端口" + Port.ToString() + "连接失败，是否修改端口设置？";
                            break;
                        case "数据库服务未启动":
                            message = "数据库服务未启动，请重新配置数据库连接";
                            break;
                        case "数据库不存在":
                            message = "数据库不存在，请重新配置数据库连接";
                            break;
                        case "数据库版本不匹配":
                            message = "数据库版本不匹配，请重新配置数据库连接";
                            break;
                        default:
                            message = RetValue;
                            break;
                    }

                    // An empty result shows nothing and falls straight through to the Continue
                    // check.
                    if (!string.IsNullOrEmpty(RetValue))
                    {
                        string[] configErrors =
                        {
                            "数据库服务未启动",
                            "数据库不存在",
                            "数据库版本不匹配"
                        };
                        // These configuration errors show an OK box, then open the database
                        // configuration page and return, so the account page is not opened.
                        if (configErrors.Contains(RetValue))
                        {
                            if (MessageBox.Show(message, "提示", MessageBoxButton.OK, MessageBoxImage.Information) == MessageBoxResult.OK)
                            {
                                //数据库切换
                                CommonHelper.ShowPageDBConfig();
                            }
                            return;
                        }
                        // Opens the configuration page without a message, so this value never uses
                        // the switch text.
                        if (RetValue == "未选择数据库")
                        {
                            CommonHelper.ShowPageDBConfig();
                            return;
                        }
                        if (RetValue == "数据库连接失败")
                        {
                            // Yes opens the settings dialog modally. Either answer clears
                            // Continue, so the account page is skipped after the dialog closes.
                            if (MessageBox.Show(message, "提示", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                            {
                                OnWindowSetting(true);
                            }
                            Continue = false;
                        }
                        else
                        {
                            MessageBox.Show(message, "提示", MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                    }

                    if (Continue)//进入登录界面
                    {
                        CommonHelper.ShowPageAccountSetManagement();
                    }
                }
                catch (Exception ex)
                {
                    // FileInfo.Create overwrites an existing file, so this log keeps only the
                    // latest unknown error with its time and message.
                    System.IO.FileInfo fi = new System.IO.FileInfo(PublicClass.FileERR + "未知错误");
                    if (!fi.Directory.Exists)
                    {
                        fi.Directory.Create();
                    }
                    System.IO.FileStream fs = fi.Create();
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
                    sw.WriteLine(System.DateTime.Now);
                    sw.WriteLine(ex.Message);
                    sw.Close();
                    fs.Close();
                }
            }, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
        }


        /// <summary>
        /// 解决IIS与操作系统兼容问题
        /// </summary>
        /// <returns></returns>
        private string IsIISsupported()
        {
            // An empty string means success. An occupied port sets the failure text, but the
            // config write still runs, and an exception thrown later overwrites the text with its
            // message.
            string CheckResult = string.Empty;
            // Compared with a fixed string, so any other value, including null, takes the else
            // branch.
            if (PublicClass.IsIISsupported == "支持")//IIS支持
            {
                try
                {
                    //将程序默认路径设置为运行路径，而不是System32文件夹
                    Environment.CurrentDirectory = PublicClass.RunAddress;
                    //端口检测
                    if (Helper.IsPortOccupied(Port))
                    {
                        CheckResult = "数据库连接失败";
                    }
                    //连接API文件
                    Helper.WriteConfigXml();
                    try
                    {
                        // Errors from this call are swallowed, so the connection string set during
                        // startup can stay in effect.
                        MainViewModel.MainWindowModel.SetConnectionString("RALMEVEL.configs" + PublicClass.SqlServer + "SqlServiceName" + PublicClass.port.ToString());
                    }
                    catch { }
                }
                catch (Exception ex)
                {
                    CheckResult = ex.Message;
                }
            }
            else//IIS不支持
            {
                // Without IIS support, the working folder becomes PublicClass.Path, and the same
                // config file as in the startup step is loaded again.
                Environment.CurrentDirectory = PublicClass.Path;
                MainViewModel.MainWindowModel.SetConnectionString(PublicClass.SystemName + "_555_APIWebServer.exe.Config");
            }


            return CheckResult;
        }


        //保证信管专用文件夹存在
        /// <summary>
        /// 判断文件夹是否存在，不存在则创建
        /// </summary>
        private void JudgeFolderDoesItExist()
        {

            // CreateDirectory also builds any missing parent folders, so one call per path creates
            // the whole ClientBin\SQL chain.
            if (Directory.Exists(PublicClass.RunAddress + @"\ClientBin\SQL\UpGrade") != true)
            {
                Directory.CreateDirectory(PublicClass.RunAddress + @"\ClientBin\SQL\UpGrade");
            }
            if (Directory.Exists(PublicClass.RunAddress + @"\ClientBin\SQL\UpGrade5300") != true)
            {
                Directory.CreateDirectory(PublicClass.RunAddress + @"\ClientBin\SQL\UpGrade5300");
            }
            if (Directory.Exists(PublicClass.RunAddress + @"\ClientBin\SQL\UpGrade6000") != true)
            {
                Directory.CreateDirectory(PublicClass.RunAddress + @"\ClientBin\SQL\UpGrade6000");
            }
        }


        /// <summary>
        /// 解压缩(SQL代码)
        /// </summary>
        private void UnzipBangwoba()
        {
            // Everything in this block, including the desktop shortcut, runs only when the
            // extractor is present.
            if (System.IO.File.Exists(PublicClass.RunAddress + @"\ClientBin\SQL\帮我吧.exe") == true)//帮我吧存在
            {
                try
                {
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = PublicClass.RunAddress + @"\ClientBin\SQL\帮我吧.exe";
                    // The output folder follows -o with no space between them, and -s comes last.
                    p.StartInfo.Arguments = @"-o" + PublicClass.RunAddress + @"\ClientBin\SQL" + @" -s";
                    p.Start();
                    // Waits at most 10000 ms, that is 10 seconds, and then creates the shortcut
                    // whether or not the process has exited.
                    Boolean IsSuccess = p.WaitForExit(10000);
                    String shortcutPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    // The shell object is created through COM from the CLSID and cast to WshShell
                    // so it can build the shortcut.
                    IWshRuntimeLibrary.WshShell shell = (IWshRuntimeLibrary.WshShell)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8")));
                    IWshRuntimeLibrary.IWshShortcut Shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(shortcutPath + @"\配置数据库(远程数据库)" + ".lnk");
                    Shortcut.TargetPath = PublicClass.RunAddress + @"\DBLocation.exe";//要执行的目标文件
                    Shortcut.WindowStyle = 1;//打开的模式 默认1正常大小激活 3最大化激活 7最小化但不激活
                    Shortcut.Description = "配置数据库(远程数据库)";//描述
                    Shortcut.Save();
                }
                catch (Exception e)
                {
                    // Failures here go to their own log name, kept apart from the unknown-error
                    // log, and each failure overwrites the previous entry.
                    System.IO.FileInfo fi = new System.IO.FileInfo(PublicClass.FileERR + "数据库连接");
                    if (!fi.Directory.Exists)
                    {
                        fi.Directory.Create();
                    }
                    System.IO.FileStream fs = fi.Create();
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
                    sw.WriteLine(System.DateTime.Now);
                    sw.WriteLine(e.Message);
                    sw.Close();
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// 判断解压文件夹里面是否有文件
        /// </summary>
        /// <returns></returns>
        private bool UnZip()
        {
            // Stays false unless ExecSql reports success, and this flag is also the method's
            // return value.
            bool dt = false;
            //查询IIS支持情况
            try
            {
                if (PublicClass.IsIISsupported == "支持")
                {
                    // GetFiles counts only the top level of UpGrade; files in subfolders do not
                    // trigger ExecSql.
                    if ((Directory.GetFiles(PublicClass.RunAddress + @"\ClientBin\SQL\UpGrade")).Count() > 0)
                    {
                        dt = DB_Backup.ExecSql(PublicClass.RunAddress + @"\ClientBin\SQL\UpGrade");
                    }
                    // Directory.Delete without the recursive flag removes only an empty folder;
                    // otherwise it throws into the catch below, which logs the error.
                    if (dt == true)
                        Directory.Delete(PublicClass.RunAddress + @"\ClientBin\SQL\UpGrade");
                }
            }
            catch (Exception ex)
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(PublicClass.FileERR + "未知错误");
                if (!fi.Directory.Exists)
                {
                    fi.Directory.Create();
                }
                System.IO.FileStream fs = fi.Create();
                System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
                sw.WriteLine(System.DateTime.Now);
                sw.WriteLine(ex.Message);
                sw.Close();
                fs.Close();
            }
            return dt;
        }

        private void DataConfigXML()
        {
            //删除暂存数据库连接.xml文件,并生成一个新的
            try
            {
                if (System.IO.File.Exists(PublicClass.RunAddress + @"\Data\数据库连接.xml") == true && System.IO.File.Exists(PublicClass.RunAddress + @"\Data\暂存数据库连接.xml") == true)
                {
                    // The delete must come first, because File.Copy without the overwrite flag
                    // throws when the target exists. Nothing is done when the target file or the
                    // staging copy is absent.
                    System.IO.File.Delete(PublicClass.RunAddress + @"\Data\数据库连接.xml");
                    System.IO.File.Copy(PublicClass.RunAddress + @"\Data\暂存数据库连接.xml", PublicClass.RunAddress + @"\Data\数据库连接.xml");
                }
            }
            catch (Exception ex)
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(PublicClass.FileERR + "未知错误");
                if (!fi.Directory.Exists)
                {
                    fi.Directory.Create();
                }
                System.IO.FileStream fs = fi.Create();
                System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
                sw.WriteLine(System.DateTime.Now);
                sw.WriteLine(ex.Message);
                sw.Close();
                fs.Close();
                // Clearing the shared result means the errorValues check in AsyncAccess still
                // passes, so the IIS and port check runs after this failure.
                RetValue = "";
            }
        }
        //窗体设置命令
        private void OnWindowSetting(object obj)
        {
            // ShowDialog blocks until the window closes, so the startup flow that calls this with
            // true waits here before clearing Continue.
            WindowSetting ws = new WindowSetting();
            ws.ShowDialog();
        }

        /// <summary>
        /// 窗体设置
        /// </summary>
        public ICommand WindowSettingCommand { get; }

        //窗体关于命令
        private void OnWindowAbout(object obj)
        {
            WindowAbout wa = new WindowAbout();
            wa.ShowDialog();
        }

        /// <summary>
        /// 窗体关于
        /// </summary>
        public ICommand WindowAboutCommand { get; }

        /// <summary>
        /// 点击反馈信息
        /// </summary>
        public ICommand ClickFeedback
        {
            get
            {
                return new DelegateCommand(obj =>
                {
                    // No handler wraps the start, so a failure to launch the program propagates
                    // out of the command.
                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    process.StartInfo.FileName = "KEFU.exe";//要执行的目标文件
                    process.Start();
                });
            }
        }

        /// <summary>
        /// 点击帮助
        /// </summary>
        public ICommand ClickHelp
        {
            get
            {
                return new DelegateCommand(obj =>
                {
                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    // The whole literal, including the part after the exclamation mark, is used as
                    // the file name; no Arguments are set.
                    process.StartInfo.FileName = "基础教学.exe!sc=1";//要执行的目标文件
                    process.Start();
                });
            }
        }

        /// <summary>
        /// 点击退出
        /// </summary>
        public ICommand ExitCommand
        {
            get
            {
                return new DelegateCommand(obj =>
                {
                });
            }
        }
    }
}
