/*
 * Backs the settings dialog that edits the listening port and whether the client is registered to
 * start at logon through a value under PublicClass.RunKeyName in the current user's registry. The
 * constructor reads the current autostart state into AutoRun, wires the Save and Cancel commands,
 * and then queues LoadConfigInfo through SystemContext.Current to fill Port, SpPort and PowerBoot.
 * OnOk compares PowerBoot with AutoRun to decide whether to add or delete the registry value. A
 * port change is accepted only when PublicClass.IsIISsupported is "no": the port is validated,
 * checked with Helper.GetPort, saved to Config\Port.xml and broadcast. DialogResult becomes true
 * after a successful save and false on cancel.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.Win32;
using ZenraRo.Command;
using ZenraRo.Core;
using ZenraRo.Core.Helper;
using ZenraRo.Core.MVVM;
using ZenraRo.Model;
using WltIISManger;
using MessageBox = System.Windows.MessageBox;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxImage = System.Windows.MessageBoxImage;
using Visibility = System.Windows.Visibility;

namespace ZenraRo.ViewModel
{
    public class WindowSettingViewModel : ViewModelBase
    {
        #region 变量

        /// <summary>
        /// Used here only by OnOk, to test a requested port through GetPort.
        /// </summary>
        private CommonHelper Helper;

        /// <summary>
        /// Holds the autostart state as last read from the registry. OnOk compares it with
        /// PowerBoot so the registry is touched only when the checkbox was actually toggled.
        /// </summary>
        private bool AutoRun;

        private string _Port;

        /// <summary>
        /// 端口号
        /// </summary>
        public string Port
        {
            get { return _Port; }
            set
            {
                _Port = value;
                OnPropertyChanged("Port");
            }
        }

        private Visibility _SpPort;

        /// <summary>
        /// 端口号是否可更改，用于显示
        /// </summary>
        public Visibility SpPort
        {
            get { return _SpPort; }
            set
            {
                _SpPort = value;
                OnPropertyChanged("SpPort");
            }
        }

        private bool _PowerBoot;

        /// <summary>
        /// 开机启动
        /// </summary>
        public bool PowerBoot
        {
            get { return _PowerBoot; }
            set
            {
                _PowerBoot = value;
                OnPropertyChanged("PowerBoot");
            }
        }

        private MainWindowModel _MainWindowModel;

        /// <summary>
        /// 主窗体Model
        /// </summary>
        public MainWindowModel MainWindowModel
        {
            get
            {
                // Filled lazily from MainWindowModel.GetMainWindowModel on first read. This lazy
                // fill raises no notification; only an explicit assignment does.
                if (_MainWindowModel == null)
                {
                    _MainWindowModel = MainWindowModel.GetMainWindowModel();
                }
                return _MainWindowModel;
            }
            set
            {
                _MainWindowModel = value;
                OnPropertyChanged("MainWindowModel");
            }
        }

        private bool? _dialogResul;

        /// <summary>
        /// 窗体是否打开
        /// </summary>
        public bool? DialogResult
        {
            get { return _dialogResul; }
            set
            {
                // Raises a change only when the value differs, so setting false twice notifies
                // once.
                if (_dialogResul != value)
                {
                    _dialogResul = value;
                    OnPropertyChanged("DialogResult");
                }
            }
        }

        #endregion

        public WindowSettingViewModel()
        {
            Helper = new CommonHelper();
            //（勾选的情况为 开机启动：是）
            AutoRun = AutoRunJudge();

            SaveCommand = new DelegateCommand(OnOk);
            CancelCommand = new DelegateCommand(OnCancel);

            // The task runs on a worker thread only to hand LoadConfigInfo back through
            // SystemContext.Current.Invoke. The constructor returns without waiting, so Port and
            // PowerBoot may still be unset just after construction.
            var task = Task.Factory.StartNew(() =>
            {
                SystemContext.Current.Invoke(LoadConfigInfo);
            });
        }
        /// <summary>
        /// 判断当前是否是开机自启动
        /// </summary>
        /// <returns></returns>
        private bool AutoRunJudge()
        {
            bool autoRun = false;
            // PublicClass.RunAddress is used both as the registry value name and as the folder
            // prefix of the command line written in AutoRunAfterStart.
            string strPath = PublicClass.RunAddress;
            RegistryKey local = Registry.CurrentUser;
            // Opened read-only. A missing subkey gives null and counts as not autostarting.
            RegistryKey key2 = local.OpenSubKey(PublicClass.RunKeyName);
            //如果key2=null的话，那么下面的两个异常都不满足
            try
            {
                //判断是否存在这个子键
                if (key2 != null)
                {
                    if (null != key2.GetValue(strPath))
                    {
                        autoRun = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error while reading the value is also treated as not autostarting.
                autoRun = false;
            }

            return autoRun;
        }
        /// <summary>
        /// 开机启动设为yes
        /// </summary>
        private void AutoRunAfterStart()
        {
            string strPath = PublicClass.RunAddress;
            RegistryKey local = Registry.CurrentUser;
            // Opened writable so SetValue can add the value. If the value already exists, nothing
            // is written and no message is shown.
            RegistryKey key2 = local.OpenSubKey(PublicClass.RunKeyName, true);
            if (key2.GetValue(strPath) == null)
            {
                try
                {
                    // The value name is RunAddress and the data appends the executable and a
                    // switch. For a RunAddress of D:\Srv\ the data is
                    // D:\Srv\ZenraRo.WPFClient.exe /autorun.
                    key2.SetValue(strPath, strPath + "ZenraRo.WPFClient.exe" + " " + "/autorun");
                    local.Close();
                    var result = MessageBox.Show("开机启动设置成功！", "提示");
                }
                catch (Exception ex)
                {
                    var result = MessageBox.Show("开机启动设置失败，请检查操作权限！", "提示");
                }
            }
        }
        /// <summary>
        /// 删除开机启动的时候对Key
        /// </summary>
        private void DeleteSubKey()
        {
            string strPath = PublicClass.RunAddress;
            RegistryKey local = Registry.CurrentUser;
            // Any exception inside the try, including DeleteValue finding no such value or a null
            // key2, ends in the failure message.
            RegistryKey key2 = local.OpenSubKey(PublicClass.RunKeyName, true);
            try
            {
                key2.DeleteValue(strPath);
                var result = MessageBox.Show("取消开机启动成功！", "提示");
                local.Close();
            }
            catch (Exception ex)
            {
                var result = MessageBox.Show("撤销开机启动失败，请检查操作权限！", "提示");
            }
        }
        /// <summary>
        /// 点击取消触发事件
        /// </summary>
        /// <param name="obj"></param>
        private void OnCancel(object obj)
        {
            //点击取消的时候，不操作注册表
            DialogResult = false;
        }
        /// <summary>
        /// 点击保存触发事件
        /// </summary>
        /// <param name="obj"></param>
        private void OnOk(object obj)
        {
            bool isChagePortAndSqlServer = false;
            try
            {
                #region 开机启动
                // The registry is changed only when the checkbox differs from the state loaded
                // into AutoRun. This runs before the IIS check below, so it is applied even when
                // that check rejects the save.
                if (PowerBoot != AutoRun)
                {
                    if (PowerBoot)
                    {
                        AutoRunAfterStart();
                    }
                    else
                    {
                        DeleteSubKey();
                    }
                }
                #endregion

                #region 端口号、SqlServer是否变化
                // Compared with the literal "no". Any other value, null included, takes the IIS
                // branch, which shows a message and leaves the dialog open.
                if (PublicClass.IsIISsupported == "no")
                {
                    // The trimmed text is compared with the current port. A null Port throws here,
                    // and the outer handler catches it.
                    if (Port.Trim() != PublicClass.port.ToString())
                    {
                        // Accepts 1 to 19999 with no leading zero or sign. For example, 8080
                        // matches [1-9][0-9]{0,3}, 19999 matches 1[0-9]{4}, and 0, 08080 and 20000
                        // all fail.
                        string ruler = @"^(10000|(1[0-9]{4}|[1-9][0-9]{0,3}))$";
                        //判断端口是否符合规则
                        if (new Regex(ruler).IsMatch(Port) == false)
                        {
                            var result = MessageBox.Show("端口格式不正确，请更换端口后再重新启动！", "提示");
                            return;
                        }
                        // A false result from GetPort is taken to mean the port is free. The new
                        // port is then stored in PublicClass.port and serialized to
                        // Config\Port.xml under the application folder.
                        if (Helper.GetPort(Convert.ToInt32(Port.Trim())) == false)
                        {
                            PublicClass.port = Convert.ToInt32(Port.Trim());
                            XmlHelper.XmlSerialize(PublicClass.port, PathHelper.GetFolderPath() + @"Config\Port.xml");
                            OpenPort.CloseFirewall();
                            isChagePortAndSqlServer = true;
                            var result = MessageBox.Show("端口更换成功，需重启服务器，" + PublicClass.SystemName + "才会生效！", "提示",
                              MessageBoxButton.OK,
                              MessageBoxImage.Information);
                            // Broadcasts the SqlServer setting with the new port, closes the
                            // dialog with true and returns, so the tail of OnOk does not run for
                            // this path.
                            StartCommand.MessagebroadCast("", PublicClass.SqlServer, "11111", PublicClass.port.ToString());
                            DialogResult = true;
                            return;
                        }
                        else
                        {
                            // The five parts are joined with no separator. Each part except the
                            // last already ends in CRLF, so each prints on its own line.
                            string[] message = new string[5];
                            message[0] = @"无法更改端口为【" + Port + "】" + "\r\n";
                            message[1] = @"原因："+ PublicClass.SystemName + "正在监听此端口" + "\r\n";
                            message[2] = @"解决方案一：" + "\r\n";
                            message[3] = @"1、关闭使用此端口的程序后，再启动当前端口" + "\r\n";
                            message[4] = @"2、更换可用的端口";
                            var result = MessageBox.Show(string.Join("", message), "提示");
                            isChagePortAndSqlServer = true;
                            return;
                        }
                    }
                    // Reached only when the port text is unchanged. If the checkbox also matches
                    // AutoRun, there was nothing to save and the dialog stays open.
                    if (PowerBoot == AutoRun)
                    {
                        var result = MessageBox.Show("设置未发生更改！", "提示");
                        return;
                    }
                }
                else
                {
                    var result = MessageBox.Show("使用IIS的时候，端口无法修改！", "提示");
                    return;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception above, such as a failed XML write or broadcast, shows this message
                // and leaves the dialog open.
                var result = MessageBox.Show("保存设置发生错误，请检查服务器！", "提示");
                return;
            }
            if (isChagePortAndSqlServer)
            {
                StartCommand.MessagebroadCast("", PublicClass.SqlServer, "11111", PublicClass.port.ToString());
            }
            // Reached when only the autostart setting changed, so the dialog closes with true.
            DialogResult = true;
        }



        #region 命令

        public System.Windows.Input.ICommand SaveCommand { get; }
        public System.Windows.Input.ICommand CancelCommand { get; }
        #endregion
        #region 方法
        /// <summary>
        /// Sets the port text in both branches; only the non-IIS branch also sets SpPort to
        /// Visible. It then re-reads the registry.
        /// </summary>
        private void LoadConfigInfo()
        {
            SystemContext.Current.Invoke(() =>
            {
                // The current port text is set in both cases. Without IIS the port box is also
                // shown.
                if (PublicClass.IsIISsupported == "no")
                {
                    SpPort = Visibility.Visible;
                    Port = PublicClass.port.ToString();
                }
                else
                {
                    Port = PublicClass.port.ToString();
                }
                // AutoRun is reset from the same read, so the two start out equal and only a user
                // toggle makes OnOk write to the registry.
                PowerBoot = AutoRunJudge();
                AutoRun = PowerBoot;

            });
        }
        #endregion

    }
}
