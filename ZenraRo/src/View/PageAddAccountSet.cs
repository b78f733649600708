/*
 * WPF page for adding an account set: the user picks a database, the page looks up that database's
 * edition, and then offers the editions that can be deployed for it. Opening the database dropdown
 * fills it once from a query, using connection strings that BindDbName writes into shared static
 * helper fields. GetDBGraspEdition and ReadAppDataModelJoinVersion also write into those shared
 * fields or depend on them, so the order of calls matters. DoWork runs a check on a
 * BackgroundWorker and then, on completion, creates the account set or shows a message about the
 * limit that applies.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using ZenraRo.Core.Helper;
using System.Data;
using Microsoft.Win32;
using ZenraRo.Command;
using System.ComponentModel;
using WltIISManger;
using DBUtility;
using WELRENIX;
using System.Windows.Threading;
using PublicClass = ZenraRo.Core.Helper.PublicClass;
namespace ZenraRo.View
{
    /// <summary>
    /// PageAddAccountSet.xaml 的交互逻辑
    /// </summary>
    public partial class PageAddAccountSet : Page
    {
        /// <summary>
        /// 无间断传输中间件类
        /// </summary>
        private SetIntercalate DAL = new SetIntercalate();
        /// <summary>
        /// 授权编辑类型
        /// </summary>
        DataTable AccessEditionTbl;
        /// <summary>
        /// 授权编辑类型
        /// </summary>
        string EditionType = string.Empty;
        /// <summary>
        /// Shared helper whose CuteZTViewAxd result decides, in DoWork, whether an account set may
        /// be created.
        /// </summary>
        readonly CommonHelper Helper = new CommonHelper();
        /// <summary>
        /// Copied from PublicClass once, in the constructor; the DoWork parameter of the same name
        /// shadows it inside that method.
        /// </summary>
        private string VirtualName = string.Empty;
        private string SelectedAccountSet = string.Empty;
        private string SelectedWLTVersionList = string.Empty;
        private string AccountSetName = string.Empty;
        private BackgroundWorker bgMeet;
        private bool state = ZenraRo.Core.Helper.PublicClass.AutomaticDeployment ? true : false;//是否只是重新部署

        /// <summary>
        /// Only copies the virtual directory name; the database list is filled later, when the
        /// dropdown first opens.
        /// </summary>
        public PageAddAccountSet()
        {
            InitializeComponent();
            VirtualName = PublicClass.VirtualName;

        }
        /// <summary>
        /// 验证IIS
        /// </summary>
        public void IsIISsupported()
        {
            // Exact string match against a fixed marker; any other value, including an empty one,
            // takes the else branch and shows the 40-pixel row.
            if (PublicClass.IsIISsupported == "不需要IIS")
            {
                // A zero-height row collapses the space, and Hidden keeps the panel from being
                // seen even though it still takes part in layout.
                RowDef.Height = new GridLength(0);
                SPOptVirtualDirectory.Visibility = Visibility.Hidden;
            }
            else
            {
                RowDef.Height = new GridLength(40);
                SPOptVirtualDirectory.Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// 异步处理逻辑
        /// </summary>
        public void DoWork(string type, string ZTCode, string ZTName, string EditionTypeVlues, string EditionName, string ShowEditionName, string dbs, string VirtualName)
        {
            // A new worker is created on each call, so the field always refers to the most recent
            // run.
            bgMeet = new BackgroundWorker();
            // Captured by both lambdas: DoWork writes it on the worker thread and
            // RunWorkerCompleted reads it afterwards, so it is set before it is read.
            string ReturnValues = string.Empty;
            bgMeet.WorkerReportsProgress = true;
            //业务逻辑
            bgMeet.DoWork += (s, es) =>
            {

                // The busy indicator belongs to the UI thread, so the worker thread must marshal
                // the change through the Dispatcher instead of setting it directly.
                Dispatcher.Invoke(new Action(
            delegate
            {
                this._busyIndicator.IsBusy = true;
            }),
            new object[0]);
                // An empty string means creation may go ahead; the "nX_less" codes name a limit,
                // and any other text is shown as the message itself.
                ReturnValues = Helper.CuteZTViewAxd();
            };
            //逻辑操作完成
            bgMeet.RunWorkerCompleted += (s, es) =>
            {
                Dispatcher.Invoke(new Action(
                                  delegate
                                  {
                                      this._busyIndicator.IsBusy = false;

                                  }),
                System.Windows.Threading.DispatcherPriority.Background, null);
                string MessageBoxContent = string.Empty;
                // Example: a returned "n2_less" builds the limit message from
                // PublicClass.SystemName and "2"; an unknown code such as an error text is shown
                // unchanged by the default case.
                switch (ReturnValues)
                {
                    case "":
                        bool states = false;
                        // The exact type label chooses CuteAccess; every other value, including an
                        // empty one, goes through CuteNewZT with the same arguments.
                        if (type == "新建账套")
                        {
                            states = DAL.CuteAccess(ztCode: ZTCode, ZtName: ZTName, EditionType: EditionTypeVlues, EditionName: EditionName, EditionShowName: ShowEditionName, DBGraspName: dbs, VirtualName: VirtualName);
                        }
                        else
                        {
                            states = DAL.CuteNewZT(ztCode: ZTCode, ZtName: ZTName, EditionType: EditionTypeVlues, EditionName: EditionName, EditionShowName: ShowEditionName, DBGraspName: dbs, VirtualName: VirtualName);
                        }
                        if (states)
                        {
                            // On success the page navigates back to the local site list before the
                            // message box appears, so the box is shown over the new page.
                            bool falg = this.NavigationService.Navigate(new Uri("/View/PageLocalSite.xaml", UriKind.Relative));
                            MessageBoxContent = "新增帐套成功";
                        }
                        else
                        {
                            MessageBoxContent = "新增帐套失败，请刷新页面重新添加。";
                        }
                        break;
                    case "n_less":
                        MessageBoxContent = string.Format("当前{0}版最大可新增账套数为{1}", PublicClass.SystemName, "0");
                        break;
                    case "n1_less":
                        MessageBoxContent = string.Format("当前{0}版最大可新增账套数为{1}", PublicClass.SystemName, "1");
                        break;
                    case "n2_less":
                        MessageBoxContent = string.Format("当前{0}版最大可新增账套数为{1}", PublicClass.SystemName, "2");
                        break;
                    case "n3_less":
                        MessageBoxContent = string.Format("当前{0}版最大可新增账套数为{1}", PublicClass.SystemName, "3");
                        break;
                    case "n4_less":
                        MessageBoxContent = string.Format("当前{0}版最大可新增账套数为{1}", PublicClass.SystemName, "4");
                        break;
                    default:
                        MessageBoxContent = ReturnValues;
                        break;
                }
                MessageBoxResult result = MessageBox.Show(MessageBoxContent, "提示", MessageBoxButton.OK, MessageBoxImage.Information);
            };
            // Called on the UI thread, so in WPF RunWorkerCompleted is raised back on that thread.
            bgMeet.RunWorkerAsync();
        }
        /// <summary>
        /// 取消事件
        /// </summary>
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            //取消，页面跳转
            bool flag = this.NavigationService.Navigate(new Uri("/View/PageLocalSite.xaml", UriKind.Relative));
        }
        /// <summary>
        /// 绑定数据库名
        /// </summary>
        private void BindDbName()
        {

            // Reassigned from the query result and read only inside the try block.
            DataTable dt = new DataTable();

            // These three static connection strings are shared process-wide, so every later
            // DbHelperSQLite and DbHelperSQL call uses them until something else overwrites them.
            DbHelperSQLite.connectionString = String.Format(@"Data Source={0}Software\分布式账套数据库服务\企业运营管理系统自动部署服务工具2012\ERPServer.db", PublicClass.RunAddress);
            DbHelperSQL.connectionStringtext = String.Format(@"Data Source={0};Initial Catalog=master;User ID={1};PWD={2}", PublicClass.SqlServer, PublicClass.SqlUser, PublicClass.SqlPwd);
            DbHelperSQL.connectionStringtextSqlNew = String.Format(@"Data Source={0};Initial Catalog=MT_UniERP;User ID={1};PWD={2}", PublicClass.SqlServer, PublicClass.SqlUser, PublicClass.SqlPwd);
            try
            {
                // Loading only into an empty list means repeated dropdown openings don't add
                // duplicates; once filled, the list is not refreshed.
                if (cbGraspDBList.Items.Count == 0)
                {
                    //查询数据库
                    dt = DAL.Queryzttablename();
                    int rowNum = dt.Rows.Count;
                    #region 加载数据
                    if (rowNum > 0)
                    {
                        for (int i = 0; i < rowNum; i++)
                        {
                            // The first column of each row is trimmed and added as the database
                            // name.
                            this.cbGraspDBList.Items.Add(dt.Rows[i][0].ToString().Trim());
                        }
                    }
                    else
                    {
                        // With zero rows the list stays empty, so the query runs again the next
                        // time the dropdown opens.
                        MessageBoxResult result = MessageBox.Show("未找到数据库，请添加数据库", "提示", MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {

                string MethodName = "BindDbName";
                // The log entry has two slots: a description of the step, then the full exception
                // text.
                string[] simInfo = new string[2];
                simInfo[0] = "绑定数据库名下拉框";
                simInfo[1] = ex.ToString();
                ZenraRo.Core.LogHelper.Log.WriteLog(MethodName, simInfo);
            }

        }
        /// <summary>
        /// 绑定数据库名
        /// </summary>
        private void CbGraspDBList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // When the selected entry equals the system name, the page skips the edition lookup
            // and offers one fixed version entry, selected at index 0.
            if (cbGraspDBList.SelectedItem.ToString() == ZenraRo.Core.Helper.PublicClass.SystemName)
            {
                cbWLTVersionList.Items.Add("业务员版(只能下在电脑上面用)");
                cbWLTVersionList.SelectedIndex = 0;
            }
            else
            {
                // Removing the system-name entry from the list only has an effect if it is
                // present; afterwards the edition lookup runs against the selected database.
                cbGraspDBList.Items.Remove(ZenraRo.Core.Helper.PublicClass.SystemName);
                string ErrMsg = GetDBGraspEdition();
                // The lookup result goes to DealErrAlert; an empty string is what
                // GetDBGraspEdition returns when the lookup was not done or failed.
                PublicClass.DealErrAlert(this, ErrMsg);
            }
        }
        /// <summary>
        /// Returns the edition text for the selected database, or an empty string when nothing is
        /// chosen or the query throws.
        /// </summary>
        private string GetDBGraspEdition()
        {
            var defaultValue = "";
            if (cbGraspDBList.SelectedItem.ToString() != "")
            {
                // Both shared SQL connection strings are pointed at the selected database as the
                // catalog, so the following DAL call, and any later one that uses them, query that
                // database.
                DbHelperSQL.connectionStringtextSqlZT = String.Format(@"Data Source={0};Initial Catalog={1};User ID={2};PWD={3}", PublicClass.SqlServer, cbGraspDBList.SelectedItem.ToString(), PublicClass.SqlUser, PublicClass.SqlPwd);
                DbHelperSQL.connectionString = String.Format(@"Data Source={0};Initial Catalog={1};User ID={2};PWD={3}", PublicClass.SqlServer, cbGraspDBList.SelectedItem.ToString(), PublicClass.SqlUser, PublicClass.SqlPwd);
                try
                {
                    //查询账套用的是什么版本的ERP系统的func_Edition_new以及是否已经安装了ERP服务
                    defaultValue = DAL.GetGraspDBEditionNew(cbGraspDBList.SelectedItem.ToString());

                }
                catch (Exception ex)
                {
                    string MethodName = "GetGraspDBEditionNew";
                    string[] simInfo = new string[2];
                    simInfo[0] = "获取表GetGraspDBEditionNew";
                    simInfo[1] = ex.ToString();
                    ZenraRo.Core.LogHelper.Log.WriteLog(MethodName, simInfo);
                    // A failed query is logged and then reported with the same prompt that is used
                    // for an empty selection.
                    MessageBoxResult errResult = MessageBox.Show("请选择帐套库名", "提示", MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            else
            {
                MessageBoxResult result = MessageBox.Show("请选择帐套库名", "提示", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            return defaultValue;
        }
        /// <summary>
        /// 获取 自动生成业务系统 菜单状态
        /// </summary>
        private string GetBillMenu(string Serial)
        {
            string billmenu = string.Empty;
            switch (Serial)
            {
                case "39":
                case "39-3":
                    billmenu = "39";
                    break;
                case "16":
                    billmenu = "16";
                    break;
                case "ERPNew":
                    billmenu = "ERPNew";
                    break;
                default:
                    billmenu = "入库申请单,采购交货单,请勾选需要生成的单据";
                    break;
            }
            return billmenu;
        }
        /// <summary>
        /// Rebinds the version list for a serial and warns when the expected menu edition is not
        /// among the choices; it depends on the shared connection strings already pointing at the
        /// right database.
        /// </summary>
        private void ReadAppDataModelJoinVersion(string Serial)
        {
            #region 绑定版本
            try
            {
                string billMenu = string.Empty;
                //获取帐套版本
                EditionType = DAL.GetZTEditionNew(Serial);
                billMenu = GetBillMenu(Serial);
                // ItemsSource is cleared before Items.Clear because WPF does not allow the Items
                // collection to be changed while ItemsSource is set.
                cbWLTVersionList.ItemsSource = null;
                cbWLTVersionList.Items.Clear();
                DataTable dataTable = new DataTable();
                // Doubling single quotes keeps the edition value inside its SQL literal. The
                // current edition and the fixed codes are excluded from the list, and a null
                // EditionType becomes an empty literal.
                dataTable = DAL.GetEdition(" and Edition not in ('" + (EditionType ?? string.Empty).Replace("'", "''") + "','2','25','26','27')");
                // The list is bound only when more than one edition row comes back; with one row
                // or none it stays empty, and the warning below is shown.
                if (dataTable.Rows.Count > 1)
                {
                    //添加版本信息
                    AccessEditionTbl = dataTable;
                    cbWLTVersionList.ItemsSource = AccessEditionTbl.DefaultView;
                    cbWLTVersionList.DisplayMemberPath = "ShowEditionName";
                    cbWLTVersionList.SelectedValuePath = "Edition";
                    // Preselection works through the Edition column, so a billMenu value with no
                    // matching row leaves SelectedItem null.
                    cbWLTVersionList.SelectedValue = billMenu;
                }

                if (cbWLTVersionList.SelectedItem == null)
                {
                    // Save is also enabled on this path, where no edition is selected; a later
                    // selection change sets it from the new selection.
                    btnSave.IsEnabled = true;
                    string messageBox = string.Empty;
                    // The warning names the menu expected from the mapped billMenu; the default
                    // case covers the fixed fallback text and any other unmatched value.
                    switch (billMenu)
                    {
                        case "39":
                            messageBox = "注意'无线39单'菜单必须勾选！否则项目启动失败！！！";
                            break;
                        case "16":
                            messageBox = "注意'无线16单'菜单必须勾选！否则项目启动失败！！！";
                            break;
                        case "ERPNew":
                            messageBox = "注意'自动生成入库问题'菜单必须勾选！否则项目启动失败！！！";
                            break;
                        default:
                            messageBox = "注意'无线39单或16单'菜单必须勾选！否则项目启动失败！！！";
                            break;
                    }
                    MessageBoxResult result = MessageBox.Show(messageBox, "提示", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                // On any failure Save is turned off and the generic menu warning is shown after
                // the exception is logged.
                btnSave.IsEnabled = false;
                string MethodName = "ReadAppDataModelJoinVersion";
                string[] simInfo = new string[2];
                simInfo[0] = "载入版本信息";
                simInfo[1] = ex.ToString();
                ZenraRo.Core.LogHelper.Log.WriteLog(MethodName, simInfo);
                MessageBoxResult result = MessageBox.Show("注意'无线39单或16单'菜单必须勾选！否则项目启动失败！！！", "提示", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            #endregion
        }
        /// <summary>
        /// 选择版本
        /// </summary>
        private void CbWLTVersionList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Save follows the edition selection, including one set in code: on when an edition
            // is selected, off when none is.
            btnSave.IsEnabled = cbWLTVersionList.SelectedItem != null;
        }
        /// <summary>
        /// 帐套下拉框
        /// </summary>
        private void CbGraspDBList_DropDownOpened(object sender, EventArgs e)
        {
            // Filling the list is deferred until the dropdown opens, and BindDbName makes this a
            // no-op once items exist.
            BindDbName();
        }
    }
}
