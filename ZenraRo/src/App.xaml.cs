using System;
using System.Windows;
using System.Diagnostics;
using System.IO;
using System.Windows.Interop;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using ZenraRo.Core.Helper;
using DBUtility;
using System.Security.Cryptography;
using System.Linq;
using ZenraRo.Manager;
using Lierda.WPFHelper;
using WebIISHelper;
using WltIISManger;

namespace ZenraRo
{
    using global::ZenraRo.Core;
    using global::ZenraRo.Helper;
    using global::ZenraRo.Manager;
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;

    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    public class App : System.Windows.Application
    {
        [DebuggerNonUserCode, GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public App() { }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            CrashHandler.Instance.Init();
            PublicClass.IsIISsupported = ProcessHelper.CheckedIsIISSupported("IIS 7 support", @"IIS 7 支持");
            PublicClass.RunAddress = AppDomain.CurrentDomain.BaseDirectory;
            // The SQL Server login the database page saved (PageDBConfigViewModel.Save), and whether the registration query is on.
            if (PublicClass.ReadConfig("SqlServer", "DBConfig").Length > 0)
            {
                DESEncrypt des = new DESEncrypt();
                PublicClass.SqlServer = des.Decrypt(PublicClass.ReadConfig("SqlServer", "DBConfig"), "YOUR_DES_KEY");
                PublicClass.SqlUser = des.Decrypt(PublicClass.ReadConfig("SqlUser", "DBConfig"), "YOUR_DES_KEY");
                PublicClass.SqlPwd = des.Decrypt(PublicClass.ReadConfig("SqlPwd", "DBConfig"), "YOUR_DES_KEY");
                DbHelperSQL.connectionStringtext = string.Format("Data Source={0};Initial Catalog=torvelio_test;Persist Security Info=True;User ID={1};Password={2};Connect Timeout=60;MultipleActiveResultSets=True;Asynchronous Processing=true", PublicClass.SqlServer, PublicClass.SqlUser, PublicClass.SqlPwd);
                DbHelperSQL.connectionStringtextSqlNew = string.Format("Data Source={0};Initial Catalog=torvelio_test_Sql;Persist Security Info=True;User ID={1};Password={2};Connect Timeout=60;MultipleActiveResultSets=True;Asynchronous Processing=true", PublicClass.SqlServer, PublicClass.SqlUser, PublicClass.SqlPwd);
            }
            PublicClass.IsZhuCe = Command.CommonHelper.GetAppConfig("IsZhuCe");
            if (CommDBHelper.GetDbType().Equals(Common.DbTypeAccessName))
            {
                string dbPath = PublicClass.RunAddress + Common.DbType_AccessPath;
                if (System.IO.File.Exists(dbPath))
                {
                    //复制到临时目录
                    System.Diagnostics.Process proRun = CommandAction.CopyFileFromShellEx(Common.DbType_AccessPath_Temp, dbPath);
                }
                //修改默认数据库连接
                CommDBHelper.SetDefaultDbConnString(Common.DbType_AccessPath, Common.DbType_AccessPath_Temp);
            }
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            this.cracker.IncrementProgress(10);
            base.OnStartup(e);
            ViewManager.ShowFrmMain();
            this.FirstInstance();
        }

        public void FirstInstance()
        {
            Process webServerPro = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcesses();
            short num = 0;
            foreach (Process pro in processes)
            {
                webServerPro = pro;
                if (webServerPro.ToString().ToLower().Contains("webserver"))
                {
                    try
                    {
                   if(  webServerPro.MainModule.FileName.Contains(PublicClass.RunAddress))
                    {
                        num = (short)(num + 1);
                    }
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }
            if (num >= 1)
            {
                MessageBoxResult result = MessageBox.Show(@"online tool is running,exit!已经运行，是否退出？", "CaptureTool", MessageBoxButton.OKCancel, MessageBoxImage.Question);
                if (result == MessageBoxResult.OK)
                {
                    Environment.Exit(0);
                }
            }
            }

        [STAThread, GeneratedCode("PresentationBuildTasks", "4.0.0.0"), DebuggerNonUserCode]
        public static void Main()
        {
            App app = new App();
            app.InitializeComponent();
            app.Run();
        }

        [DebuggerNonUserCode, GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (!this._contentLoaded)
            {
                this._contentLoaded = true;
                base.Startup += new StartupEventHandler(this.Application_Startup);
                base.StartupUri = new Uri("MainWindow.xaml", UriKind.Relative);
                Uri resourceLocator = new Uri("/ZenraRo;component/app.xaml", UriKind.Relative);
                System.Windows.Application.LoadComponent(this, resourceLocator);
            }
        }

        private LierdaCracker cracker = new LierdaCracker();
        private bool _contentLoaded;
    }
}
