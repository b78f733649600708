/*
 * Lets the user upgrade account-set databases from this page, either one account set from a row's
 * button or every account set listed in the grid. Both paths write a SQL Server connection string
 * for the chosen database into the shared static DbHelperSQL.connectionString and then call
 * CheckAccountSetVersionAsync. That method reads edition rows and calls DoWork, either directly
 * for the one-click path or after a compatibility message for a single row. DoWork runs
 * Helper.Data_Update on a BackgroundWorker while a busy indicator is shown, and turns the returned
 * code into a message. After that message it dequeues the next account set from upgradeQueue, so
 * the queue advances only as each upgrade finishes.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using ZenraRo.Model;
using WELRENIX;
using System.Data;
using System.ComponentModel;
using System.Windows.Input;
using ZenraRo.Command;

namespace ZenraRo.View
{
    /// <summary>
    /// PageAccountSetManagement.xaml 的交互逻辑
    /// </summary>
    public partial class PageAccountSetManagement : Page
    {
        /// <summary>
        /// Supplies Data_Update, which performs the upgrade and returns a status code string that
        /// DoWork turns into a message.
        /// </summary>
        private CommonHelper Helper = new CommonHelper();

        public PageAccountSetManagement()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Passes the selected item to the view model's VDSelectionChangedCommand; the direct cast
        /// throws if DataContext is another type.
        /// </summary>
        private void CbVirtualDirectoryList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only a choice the user makes, not the list filling in.
            if (cbVirtualDirectoryList.IsKeyboardFocusWithin)
            {
                ICommand changed = ((ViewModel.AccountSetViewModel)DataContext).VDSelectionChangedCommand;
                changed.Execute(cbVirtualDirectoryList.SelectedItem);
            }
        }

        private void BtnUpdateAction_Click(object sender, RoutedEventArgs e)
        {
            // The account set is taken from the button's row data, not from the grid's current
            // selection.
            AccountSetModel obj = ((FrameworkElement)sender).DataContext as AccountSetModel;
            // A click whose element data is not an AccountSetModel does nothing.
            if (obj == null)
            {
                return;
            }

            // The nine parts are joined with no separators, so key names and delimiters come only
            // from the WELRENIX prefix values; the last, empty part adds nothing.
            string[] connectionString = new string[9];
            connectionString[0] = WELRENIX.PublicClass.ProSer;
            connectionString[1] = ZenraRo.Core.Helper.PublicClass.SqlServer;
            connectionString[2] = WELRENIX.PublicClass.ProCat;
            connectionString[3] = obj.SqlDataBase;
            connectionString[4] = WELRENIX.PublicClass.ProUser;
            connectionString[5] = ZenraRo.Core.Helper.PublicClass.SqlUser;
            connectionString[6] = WELRENIX.PublicClass.ProPassword;
            connectionString[7] = ZenraRo.Core.Helper.PublicClass.SqlPwd;
            connectionString[8] = "";
            // Shared static connection string that the data-layer calls in
            // CheckAccountSetVersionAsync read, so it must be set before the call below. It points
            // at the database of the clicked row.
            DBUtility.DbHelperSQL.connectionString = string.Concat(connectionString);

            // false selects the single-row path, which shows a message before any upgrade.
            CheckAccountSetVersionAsync(false);

            
        }

        /// <summary>
        /// 检查账套兼容
        /// </summary>
        /// <param name="IsOneClickUpgrade">是否一键升级</param>
        private void CheckAccountSetVersionAsync(bool IsOneClickUpgrade)
        {
            DataTable dt = WELRENIX.BaseInformation.GetEditionList();
            WELRENIX.Install Model = WELRENIX.BaseInformation.GetInstallPath();
            // Each row returned by WA_ASSIGNED for the install information supplies EDITION_VER
            // and UPDATEFORMAT_WA.
            dt = WA_ASSIGNED.Select_WA_ASSIGNEDInfo(WELRENIX.Version.ConVertDataTable(Model));
            int level = dt.Rows.Count;

            string sqlUpdate = "";
            string updateFormat_WH = "";

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string TargetVer = dt.Rows[i]["EDITION_VER"].ToString().Trim();

                if (TargetVer == "0.0.0.0")
                {
                    sqlUpdate += dt.Rows[i]["UPDATEFORMAT_WA"].ToString().Trim();
                    updateFormat_WH = dt.Rows[i]["UPDATEFORMAT_WA"].ToString().Trim();
                }
                else if (TargetVer == "5.5.0.1")
                {
                    sqlUpdate = sqlUpdate + "" + dt.Rows[i]["UPDATEFORMAT_WA"].ToString().Trim() + ";";
                }
            }

            // The one-click path neither tests DB_Ver nor shows a message before upgrading.
            if (IsOneClickUpgrade)
            {
                DoWork();
            }
            else
            {
                string strRtn = string.Empty;
                string DB_Ver = ZenraRo.Core.Helper.PublicClass.SerVer + "" + ZenraRo.Core.Helper.PublicClass.SerEdition + ";";
                if (sqlUpdate.Contains(DB_Ver))
                {
                    // The message is the system name, DB_Ver and the whole sqlUpdate string run
                    // together with nothing between them.
                    string[] messageParts = new string[6];
                    messageParts[0] = ZenraRo.Core.Helper.PublicClass.SystemName;
                    messageParts[1] = "";
                    messageParts[2] = DB_Ver;
                    messageParts[3] = "";
                    messageParts[4] = sqlUpdate;
                    messageParts[5] = "";
                    strRtn = string.Concat(messageParts);
                }
                else
                {
                    strRtn = "系统检测到您所操作的账套与当前系统版本不兼容，系统将自动退出！";
                }

                // With only an OK button the box returns OK however it is closed, so the upgrade
                // starts only when the account set is compatible.
                if (System.Windows.MessageBox.Show(strRtn, "温馨提示", MessageBoxButton.OK, MessageBoxImage.Error) == MessageBoxResult.OK && sqlUpdate.Contains(DB_Ver))
                {
                    DoWork();
                }
            }
        }


        /// <summary>
        /// Upgrades whichever database DbHelperSQL.connectionString points at. It returns at once,
        /// and the result is shown later from RunWorkerCompleted.
        /// </summary>
        public void DoWork()
        {
            // Each call creates a new worker, and the field keeps only the latest one. The
            // one-click upgrade starts the next account set only after this worker completes.
            bgMeet = new BackgroundWorker();
            // Both handlers capture this variable; it is written on the worker thread and read in
            // RunWorkerCompleted, after the work has finished.
            string ReturnValues = string.Empty;//记录更新后的返回值

            bgMeet.WorkerReportsProgress = true;
            bgMeet.DoWork += new DoWorkEventHandler(delegate(object s, DoWorkEventArgs es)
            {
                // The busy indicator is a UI element, so the worker thread sets it through the
                // Dispatcher.
                this.Dispatcher.Invoke(new Action(delegate { _busyIndicator.IsBusy = true; }), new object[0]);
                ReturnValues = Helper.Data_Update();
            });
            bgMeet.RunWorkerCompleted += new RunWorkerCompletedEventHandler(delegate(object s, RunWorkerCompletedEventArgs es)
            {
                this.Dispatcher.Invoke(new Action(delegate { _busyIndicator.IsBusy = false; }), new object[0]);
                string msg = string.Empty;
                // Codes without a case, such as "2", fall to default and are shown as the raw
                // value.
                switch (ReturnValues)
                {

                    case "7":
                        msg = "系统已经是最新版本，无需升级！";
                        break;
                    case "0":
                        msg = ZenraRo.Core.Helper.PublicClass.SystemName + " 升级成功！";
                        break;
                    case "1":
                        msg = ZenraRo.Core.Helper.PublicClass.SystemName + " 升级失败！";
                        break;
                    case "3":
                        msg = ZenraRo.Core.Helper.PublicClass.SystemName + " 补丁包升级失败！";
                        break;
                    case "4":
                        msg = ZenraRo.Core.Helper.PublicClass.SystemName + "请取消只读属性后再进行升级操作！";
                        break;
                    case "5":
                        msg = ZenraRo.Core.Helper.PublicClass.SystemName + "升级补丁未找到！";
                        break;
                    case "6":
                        msg = ZenraRo.Core.Helper.PublicClass.SystemName + "升级补丁包括不完整，请确认后再尝试升级！";
                        break;
                    default:
                        msg = ReturnValues;
                        break;
                }

                System.Windows.MessageBoxResult mbr = System.Windows.MessageBox.Show(msg, "温馨提示", MessageBoxButton.OK, MessageBoxImage.Information);
                // upgradeQueue is null or empty outside a running one-click upgrade, so a
                // single-row upgrade stops here. Because the message box blocks, the next account
                // set starts only after the user closes it.
                if (upgradeQueue != null && upgradeQueue.Count > 0)
                {
                    UpgradeNextAccountSet();
                }
            });
            bgMeet.RunWorkerAsync();
        }

        private System.ComponentModel.BackgroundWorker bgMeet;

        /// <summary>
        /// Account sets still waiting in a one-click upgrade; filled from the grid and drained by
        /// one item per completed worker.
        /// </summary>
        private Queue<AccountSetModel> upgradeQueue;

        /// <summary>
        /// Requires a non-empty upgradeQueue, because Dequeue throws on an empty queue; both
        /// callers check for items first. Besides the connection string, this method sets SqlDbs
        /// and EditionName in the shared PublicClass for the dequeued account set.
        /// </summary>
        private void UpgradeNextAccountSet()
        {
            AccountSetModel accountSetModel = upgradeQueue.Dequeue();
            ZenraRo.Core.Helper.PublicClass.SqlDbs = accountSetModel.SqlDataBase;
            ZenraRo.Core.Helper.PublicClass.EditionName = accountSetModel.EditionName;

            string[] connectionString = new string[9];
            connectionString[0] = WELRENIX.PublicClass.ProSer;
            connectionString[1] = ZenraRo.Core.Helper.PublicClass.SqlServer;
            connectionString[2] = WELRENIX.PublicClass.ProCat;
            connectionString[3] = accountSetModel.SqlDataBase;
            connectionString[4] = WELRENIX.PublicClass.ProUser;
            connectionString[5] = ZenraRo.Core.Helper.PublicClass.SqlUser;
            connectionString[6] = WELRENIX.PublicClass.ProPassword;
            connectionString[7] = ZenraRo.Core.Helper.PublicClass.SqlPwd;
            connectionString[8] = "";
            DBUtility.DbHelperSQL.connectionString = string.Concat(connectionString);

            CheckAccountSetVersionAsync(true);
        }

        private void BtnOneClickUpgrade_ClickAsync(object sender, RoutedEventArgs e)
        {
            if (System.Windows.MessageBox.Show("一键升级可能会比较耗时，是否继续？", "温馨提示", MessageBoxButton.OK, MessageBoxImage.Information) == MessageBoxResult.OK)
            {
                Install Model = WELRENIX.BaseInformation.GetInstallPath();
                // Every grid item must be an AccountSetModel, because Cast throws when the Queue
                // constructor enumerates any other item.
                if (dg_VirtualDirectoryData.Items.Count > 0)
                {
                    // Account sets are upgraded one after another; each starts when the previous worker completes.
                    upgradeQueue = new Queue<AccountSetModel>(dg_VirtualDirectoryData.Items.Cast<AccountSetModel>());
                    UpgradeNextAccountSet();
                }
                else
                {
                    // With no rows there is nothing to queue, so only a warning is shown.
                    MessageBoxResult result = System.Windows.MessageBox.Show("请至少添加一个适配成功的账套后再进行升级！", "温馨提示", MessageBoxButton.OK, MessageBoxImage.Warning);

                }
            }
        }
    }
}
