/*
 * Static and instance helpers for a WPF host window that manages a locally hosted web server and
 * its setup. One helper extracts the bundled server archive with 7-Zip. Another runs a database
 * reset sequence and reports failure as a message string. Others read and write appSettings, check
 * TCP ports, start the local server, create shortcuts, set registration status and the window
 * title, and rewrite apphost.config. State is shared through static fields on PublicClass, and
 * pages are opened through static Action delegates that must be assigned before they are invoked.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using WELRENIX;
using ZenraRo.Model;
using System.Configuration;
using IWshRuntimeLibrary;
using System.Xml;
using ZenraRo.Core.Helper;
using PublicClass = ZenraRo.Core.Helper.PublicClass;

namespace ZenraRo.Command
{
    /// <summary>
    /// 命令
    /// </summary>
    public partial class CommonHelper : MahApps.Metro.Controls.MetroWindow
    {
        #region Dialog

        /// <summary>
        /// Static page-opening delegates stay null until assigned; invoking one while it is null
        /// throws NullReferenceException, which StartIISservice catches and ignores.
        /// </summary>
        public static Action ShowPageAddAccountSet;
        public static Action ShowPageAccountSetManagement;

        public static Action ShowPageAddVirtualDirectory;
        public static Action ShowPageVirtualDirectoryManagement;

        public static Action ShowPageDBConfig;

        public CommonHelper()
        {
        }

        /// <summary>
        /// Shared edit targets that start as non-null empty models, so readers never see null until
        /// something assigns null explicitly.
        /// </summary>
        public static AccountSetModel EditAccountSet = new AccountSetModel();
        public static IISModel EditVirtualDirectory = new IISModel();

        /// <summary>
        /// Attached nullable bool whose changes run DialogResultChanged; SetDialogResult below
        /// writes it on a window.
        /// </summary>
        public static readonly DependencyProperty DialogResultProperty = DependencyProperty.RegisterAttached("DialogResult", typeof(Nullable<bool>), typeof(CommonHelper), new PropertyMetadata(DialogResultChanged));
        #endregion

        #region Update ziptty_server
        /// <summary>
        /// 解压ziptty_server压缩包
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static bool UnZipWlttyServer(string filePath)
        {
            // Stays false if starting 7z.exe throws; it becomes true as soon as the process has
            // started.
            bool result = false;

            try
            {
                using (Process p = new Process())
                {
                    p.StartInfo.FileName = PublicClass.RunAddress + "7z.exe";
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.UseShellExecute = false;

                    // An empty or null target folder counts as success, and no extraction runs.
                    if (string.IsNullOrEmpty(filePath))
                    {
                        return true;
                    }

                    // Builds a 7-Zip "x" (extract with paths) command, e.g. RunAddress "C:\App\"
                    // and filePath "D:\srv" give: x "C:\App\ziptty_server.7z" -o"D:\srv";
                    // RunAddress is concatenated directly, so it must end with a separator.
                    string CmdStr = "x \"" + PublicClass.RunAddress + "ziptty_server.7z\" -o\"" + filePath + "\"";

                    p.StartInfo.Arguments = CmdStr;
                    p.Start();

                    result = true;
                    // Blocks the caller until extraction ends; the exit code is not read, so the
                    // result only reflects a successful start.
                    p.WaitForExit();                 //  等解压执行完 

                    p.Close();
                }
            }
            catch (Exception ex)
            {
                string _title = "WLT服务器";
                string[] tip = new string[] { "资源文件解压失败！", ex.Message };
                // Any failure is shown in a message box instead of being rethrown, and the method
                // returns the current result.
                RALMEVELMessageBox.ShowCancelOk(_title, tip);
            }
            return result;
        }
        #endregion
        #region 任务重置
        /// <summary>
        /// 任务重置
        /// </summary>
        public string TaskRest()
        {
            // An empty string means success; any other value is a message for the user.
            string strErr = "";
            Install bll = new Install();
            try
            {
                //创建H5加密key
                if (bll.CreateTableAndSQLData("ResolveKey"))
                {
                    return string.Format("操作失败！原因：{0}", bll.Message);
                }
                //初始化系统收费点,过滤表，传家宝
                Install.VersionValidation = bll.SureInit();
                // The edition name is copied into PublicTools before the PublicTools calls below,
                // which work from that value.
                PublicTools.EditionName = PublicClass.EditionName;
                PublicTools.InsertGlobalUniqueCode();
                Belrator_SystemRestore data = PublicTools.GetSystemRestore();
                // Without a restore task nothing else can run, so the method stops here.
                if (data == null)
                {
                    return "无法获取重置任务!";
                }
                if (PublicTools.IsSystemRestoreXiTong(data, PublicClass.EditionName))
                {
                    return "未检测到数据的重置任务!";
                }
                if (bll.CreateTable("DataributeAuditResult"))
                {

                }
                if (bll.CreateTable("EditionSetting"))
                {

                }
                if (bll.CreateTable("IdentityLibrary"))
                {

                }
                if (bll.CreateTable("LogsManage"))
                {

                }
                if (bll.CreateTable("ModuleGroup"))
                {

                }
                if (bll.CreateTable("ModuleTableConfig"))
                {

                }

                if (bll.CreateTable("RelationManage"))
                {

                }

                if (bll.CreateTable("SaveRecordLibrary"))
                {

                }
                if (bll.CreateTable("VisitSetting"))
                {

                }
                if (bll.CreateTable("WebTool"))
                {

                }
                // Each IsSystemRestore* check below returns true when its reset step fails, which
                // aborts the sequence with a step-specific message; later steps then do not run.
                if (PublicTools.IsSystemRestoreBASE(data, PublicClass.SqlDbs, PublicClass.SerVer, PublicClass.SerEdition, PublicClass.EditionName, PublicClass.VirtualName))
                {
                    return "数据库重置失败!";
                }
                if (PublicTools.IsSystemRestoreSys(data, PublicClass.EditionName))
                {
                    return "数据重置失败!";
                }
                //自动升级  
                if (PublicTools.IsSystemRestoreFilter(data, PublicClass.SerVer, PublicClass.SerEdition, PublicClass.EditionName))
                {
                    return "自动升级重置失败!";
                }
                if (bll.InitilizationImagePrintConfig(false))
                {
                }
                if (PublicTools.IsSystemRestoreEight(data, PublicClass.EditionName))
                {
                }

                if (PublicTools.IsSystemRestoreNine(data, PublicClass.EditionName))
                {
                }

                // These final initialization calls run only after every reset step above has
                // passed.
                bll.Initializion();
                bll.CreateTask();
                bll.InitilizationImagePrint();

                return "";


            }
            catch (Exception ee)
            {
                // An exception's message is returned in place of the empty success string, so
                // callers can tell the outcomes apart.
                strErr = ee.Message;
            }
            return strErr;
        }
        #endregion
        #region Config
        /// <summary>
        /// Keys are compared with == and are therefore case-sensitive; a missing key gives
        /// String.Empty, the same value as a key stored with an empty value.
        /// </summary>
        public static string GetAppConfig(string strKey)
        {
            // Enumerating AppSettings yields its key names, so this loop is a membership test.
            foreach (string key in ConfigurationManager.AppSettings)
            {
                if (key == strKey)
                {
                    return ConfigurationManager.AppSettings[strKey];
                }
            }
            return String.Empty;
        }
        public static void UpdateAppConfig(string newKey, string newValue)
        {
            // Checked against the currently loaded settings, not the file opened below.
            bool isModified = false;
            foreach (string key in ConfigurationManager.AppSettings)
            {
                if (key == newKey)
                {
                    isModified = true;
                }
            }
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Open App.Config of executable 
            if (isModified)
            {
                // Removing the existing key first leaves a single entry that holds only newValue.
                config.AppSettings.Settings.Remove(newKey);
            }
            // Add an Application Setting.
            config.AppSettings.Settings.Add(newKey, newValue);
            // Save the configuration file.
            config.Save(ConfigurationSaveMode.Modified);
            // Force a reload of a changed section.
            ConfigurationManager.RefreshSection("appSettings");
        }
        #endregion

        #region 端口检测
        //端口检测
        public bool CheckPorts(int Port)
        {
            // True when any active TCP listener on any local address uses the port; UDP listeners
            // are not checked.
            bool result = false;
            //IPGlobalProperties：提供有关本地计算机的网络连接和通信统计信息
            IPGlobalProperties ipGlobal = IPGlobalProperties.GetIPGlobalProperties();
            //在本地计算机上，返回所有活动 TCP 侦听器的终结点
            System.Net.IPEndPoint[] ipEndPoints = ipGlobal.GetActiveTcpListeners();
            foreach (var ipEndPoint in ipEndPoints)
            {
                if (ipEndPoint.Port == Port)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }
        #endregion
        #region 创建IIS
        /// <summary>
        /// 开启IIS
        /// </summary>
        public void StartIISservice()
        {
            try
            {
                // Builds the server from the shared PublicClass settings and keeps it in
                // PublicClass._server so other code can reach it.
                PublicClass._server = new LocalServer(PublicClass.port, "ywyh", "RALMEVEL", ".", ApphostConfiguration.Path, false, PublicClass.isHttpsChecked, PublicClass.LogPath);
                PublicClass._server.Start();

                PublicClass.IsEnableIIS = true;

            }
            catch (Exception)
            {
                // Any start failure sets the exit flag and ends the whole process with exit code
                // 0.
                PublicClass.exit = true;
                System.Environment.Exit(0);
            }
            try
            {
                // Opens the virtual directory page once the server is running; any exception here,
                // including an unassigned delegate, is swallowed.
                CommonHelper.ShowPageVirtualDirectoryManagement();
            }
            catch
            {

            }
        }
        #endregion

        #region 快捷方式
        private void CreateShortcut(string Title, string URL)
        {
            // Puts the shortcut on the current user's desktop.
            string DesktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            CreateShortcutFile(Title, URL, DesktopPath);
        }
        /// <summary>
        /// 在指定的文件夹下面创建快捷方式
        /// </summary>
        /// <param name="Title"></param>
        /// <param name="URL"></param>
        /// <param name="SpecialFolder"></param>
        private void CreateShortcutFile(string Title, string URL, string SpecialFolder)
        {
            string LnkFilePath = SpecialFolder + "\\" + Title + ".lnk";
            WshShell shell = new WshShell();
            IWshShortcut shortcutLink = (IWshShortcut)shell.CreateShortcut(LnkFilePath);
            //指定快捷方式的URL 
            shortcutLink.TargetPath = URL;
            //快捷方式显示的文字 
            shortcutLink.Description = "Introduce information";
            //快捷方式开始位置
            shortcutLink.WorkingDirectory = Environment.CurrentDirectory;
            //快捷方式的窗口样式
            shortcutLink.WindowStyle = 1;
            //快捷方式的快捷键 
            shortcutLink.Hotkey = "Ctrl+Shift+4";
            //快捷方式使用的图标 
            shortcutLink.IconLocation = AppDomain.CurrentDomain.BaseDirectory + "Source\\A.ico";
            //保存快捷方式 
            shortcutLink.Save();
        }
        #endregion

        #region DialogResult
        /// <summary>
        /// 为一个布尔值对象扩展：标识窗口应该被关闭了
        /// </summary>
        /// <param name="target"></param>
        /// <param name="value"></param>
        public static void SetDialogResult(Window target, Nullable<bool> value)
        {
            // Writes the attached property, which fires DialogResultChanged for this window.
            target.SetValue(DialogResultProperty, value);
        }
        #endregion

        #region 注册信息
        public void RegisterCheck()
        {
            // Registration is checked only when the setting is "启用"; otherwise the program is
            // marked as unregistered.
            if (PublicClass.IsZhuCe == "启用")
            {
                Register bllRegister = new Register();
                ReturnZhuCeModel returnModel = bllRegister.GetRegisterNumber("");
                // Only return type "1" marks the program as registered; "0", "2" and any other
                // value mark it as unregistered.
                switch (returnModel.ReturnRegisteType)
                {
                    case "0":
                        PublicClass.RegisteredStatus = false;
                        break;
                    case "1":
                        PublicClass.RegisteredStatus = true;
                        break;
                    case "2":
                        PublicClass.RegisteredStatus = false;
                        break;
                    default:
                        PublicClass.RegisteredStatus = false;
                        break;
                }
                PublicClass.RegisteredStatusType = returnModel.ReturnResult;

                MainWindowModel mianWindowModel = MainWindowModel.GetInstance();

                // The window title is a JSON array of seven strings, and the last one is the
                // registration result text.
                mianWindowModel.WinTitle = Newtonsoft.Json.JsonConvert.SerializeObject(
                    new[] {
                        PublicClass.SystemName,
                        PublicClass.SerVer,
                        PublicClass.SystemVersion,
                        PublicClass.SerEdition,
                        PublicClass.EditionName,PublicClass.RALMEVELEdition,
                        returnModel.ReturnResult
                        });
            }
            else
            {
                // Without the registration check, the status and the last title element are both
                // set to the fixed unregistered text.
                PublicClass.RegisteredStatus = false;
                PublicClass.RegisteredStatusType = "【程序未被注册】";

                MainWindowModel mianWindowModel = MainWindowModel.GetInstance();

                mianWindowModel.WinTitle = Newtonsoft.Json.JsonConvert.SerializeObject(
                    new[] {
                        PublicClass.SystemName,
                        PublicClass.SerVer,
                        PublicClass.SystemVersion,
                        PublicClass.SerEdition,
                        PublicClass.EditionName,PublicClass.RALMEVELEdition,
                        PublicClass.RegisteredStatusType
                        });
            }
        }
        #endregion

        #region 修改端口号
        /// <summary>
        /// 更改配置文件
        /// </summary>
        /// <param name="FilePath"></param>
        public static void UpdateConfig(string FilePath)
        {
            // The apphost.config rewrite runs when the file is absent, or when it is present and
            // has an Instance marked GENERALSERVERDLL.
            if (System.IO.File.Exists(PublicClass.RunAddress + @"tbartstacks\apphost.config"))
            {
                bool ret = false;
                string filePath = PublicClass.RunAddress + @"tbartstacks\apphost.config";
                XmlDocument xmlDoc = new XmlDocument();
                // Clearing the resolver keeps Load from fetching external DTDs or entities that
                // the file references.
                xmlDoc.XmlResolver = null;
                try
                {
                    // A load failure is reported in a message box and is not rethrown, so
                    // execution continues past this point.
                    xmlDoc.Load(filePath);
                }
                catch (Exception ex)
                {
                    string _title = "WLT服务器";
                    string[] tip = new string[] { "配置文件失败！", ex.Message };
                    RALMEVELMessageBox.ShowCancelOk(_title, tip);
                }
                // Selects a root element named Instances; the Instance elements under it are
                // searched for the flag.
                XmlNode xn = xmlDoc.SelectSingleNode("Instances");
                XmlNodeList xnl = ((XmlElement)xn).GetElementsByTagName("Instance");

                foreach (XmlNode xn1 in xnl)
                {
                    XmlElement xe = (XmlElement)xn1;
                    // The Flag attribute is matched after trimming and upper-casing, so "
                    // generalserverdll" also matches.
                    if (xe.GetAttribute("Flag").Trim().ToUpper() == "GENERALSERVERDLL")
                    {
                        ret = true;
                        break;
                    }
                }
                XmlNode root = xmlDoc.SelectSingleNode("Instances");

                if (ret)
                {
                    // The same tbartstacks folder is passed as both path arguments.
                    ApphostConfiguration.UpdateAppApphostconfigValue(PublicClass.RunAddress + @"tbartstacks\", PublicClass.RunAddress + @"tbartstacks\", false);

                }
            }
            else
            {
                ApphostConfiguration.UpdateAppApphostconfigValue(PublicClass.RunAddress + @"tbartstacks\", PublicClass.RunAddress + @"tbartstacks\", false);
            }
        }
        #endregion
    }
}
