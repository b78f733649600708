/*
 * Manages Bluetooth print styles and print teams in the database named by LoadDBName, connecting
 * with the decrypted DBAccout cookie on each call. Each method builds SQL by concatenation, passes
 * text values through EscapeBluetoothSqlText, and returns a bool or a string serialized by
 * CommonAnalyze. Styles are soft-deleted and restored through DeleteStatus, so the list query and
 * the duplicate-name check filter on DeleteStatus = 0. GetBluetoothPrintStyleOfSysID adds the
 * TeamName and SysName columns when they are absent. GetBluetoothPrintStyleTab selects TeamName,
 * so that column must already exist or that method must have run.
 */
using System.Web.Mvc;
using System.Text;
using System;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using DBUtility;
namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        #region BluetoothPrint
        /// <summary>
        /// 判断当前单据是否已有回单
        /// </summary>
        /// <param name="billType"></param>
        /// <param name="differenceID"></param>
        /// <returns></returns>
        public bool GetPrintBillTypeDifferenceSet(string billType,string differenceID)
        {
            DbHelperSQL dbHelperSql = new DbHelperSQL(Common.DESEncrypt.Decrypt(this.ReadCookie("DBAccout")), this.LoadDBName());

            string[] strArr = new string[5];
            // Names ReceiptIndex with its full RSUserDB.dbo prefix, so the database chosen for the
            // connection does not decide which table is read. NOLOCK reads without waiting on
            // locks.
            strArr[0] = @"SELECT a.ReceiptNo FROM  RSUserDB.dbo.ReceiptIndex a WITH (NOLOCK)
                WHERE ERPNo ='";
            strArr[1] = EscapeBluetoothSqlText(differenceID);
            strArr[2] = @"' And BillTypeID ='";
            strArr[3] = EscapeBluetoothSqlText(billType);
            strArr[4] = "'";
            // Reads ReceiptNo itself, not a count. A null result converts to 0 and gives false, a
            // positive number gives true, and a non-numeric ReceiptNo makes Convert.ToInt32 throw.
            return Convert.ToInt32(dbHelperSql.GetSingle(string.Concat(strArr))) > 0;
        }

        public string SubmitBluetoothPrintStyle(BluetoothPrintStyle printStyle)
        {
            var response = new ResponseData();
            // The result starts at 1. A null printStyle and a duplicate name both leave it at 1
            // and write nothing.
            response.SetResult(1);
            var result = response;
            if (printStyle != null)
            {
                string SQLString = string.Empty;
                DbHelperSQL dbHelperSql = new DbHelperSQL(Common.DESEncrypt.Decrypt(this.ReadCookie("DBAccout")), this.LoadDBName());
                // The duplicate check counts active styles with the trimmed name, but the
                // statements below store SysName untrimmed.
                string checkSQL = "Select Count(1) From BluetoothPrintStyle (NoLock) Where DeleteStatus = 0 And SysName ='" + EscapeBluetoothSqlText(printStyle.SysName.Trim()) + "'";
                // A non-empty TeamID selects the update path, and a null TeamID passes this test
                // too. The update itself is keyed by SysID, not TeamID. The check is extended to
                // skip the edited row, so keeping a style's own name is not counted as a
                // duplicate.
                if (printStyle.TeamID != "")
                {
                    checkSQL = checkSQL + " And SysID <> '" + EscapeBluetoothSqlText(printStyle.SysID) + "'";
                    // Integer fields are formatted into the statement unquoted, and UpdateTime
                    // comes from the server's GETDATE().
                    string updateSQL = string.Format(@"Update BluetoothPrintStyle Set SysName='{1}',FirstMargin={2},SecondMargin={3},PaperColumn={4},PrintOrder='{5}',PrintSize={6},FontSize={7},QRCodeStatus={8},QRCodeSize={9} ,UpdateTime=GETDATE()
                    Where SysID='{0}'", EscapeBluetoothSqlText(printStyle.SysID), EscapeBluetoothSqlText(printStyle.SysName), printStyle.FirstMargin, printStyle.SecondMargin, printStyle.PaperColumn, EscapeBluetoothSqlText(printStyle.PrintOrder), printStyle.PrintSize, printStyle.FontSize, printStyle.QRCodeStatus, printStyle.QRCodeSize);

                    SQLString = updateSQL;
                }
                else
                {
                    string strguid;
                    System.Guid guid = System.Guid.NewGuid();
                    // A new row gets a 32-character hex GUID with no hyphens as its SysID,
                    // DeleteStatus 0 and the current user's ID.
                    strguid = guid.ToString("N");
                    string insertSQL = string.Format(@"Insert BluetoothPrintStyle(SysID,SysName,BillType,PaperType,FirstMargin,SecondMargin,PaperColumn,
                        PrintOrder,PrintSize,FontSize,QRCodeStatus,UserID,QRCodeSize,DeleteStatus,UpdateTime) Values ('{0}','{1}','{2}','{3}',{4},{5},{6},'{7}',{8},{9},{10},'{11}',{12},0,GETDATE())",
                        strguid, EscapeBluetoothSqlText(printStyle.SysName), EscapeBluetoothSqlText(printStyle.BillType), EscapeBluetoothSqlText(printStyle.PaperType), printStyle.FirstMargin, printStyle.SecondMargin, printStyle.PaperColumn,
                        EscapeBluetoothSqlText(printStyle.PrintOrder), printStyle.PrintSize, printStyle.FontSize, printStyle.QRCodeStatus, EscapeBluetoothSqlText(this.LoadUserID()), printStyle.QRCodeSize);
                    SQLString = insertSQL;
                }

                // The check runs only after the statement is chosen, because the update branch
                // first adds the SysID exclusion to checkSQL. A count above 0 sets a
                // success-worded message and skips the write. Otherwise the result is 1 when any
                // row changed and 0 when none did.
                if (Convert.ToInt32(dbHelperSql.GetSingle(checkSQL)) > 0)
                {
                    result.Message = "打印样式提交成功.";
                }
                else
                {
                    result.SetResult(dbHelperSql.ExecuteSql(SQLString) > 0 ? 1 : 0);
                }
            }
            return CommonAnalyze.ToString(result);
        }

        /// <summary>
        /// 获取蓝牙打印样式列表
        /// </summary>
        /// <param name="billType"></param>
        /// <param name="paperID"></param>
        /// <returns></returns>
        public string GetBluetoothPrintStyleTab(string billType,string paperID)
        {
            string[] sqlArr = new string[5];

            // The 功能 column joins TeamName (null read as empty), '-' and UserID, or 全队 when UserID
            // is null or '0'. For example, TeamName 'A' with UserID '0' gives 'A-全队'. Only active
            // styles with PaperColumn > 0 are listed, newest first.
            sqlArr[0] = @"Select SysID, (Isnull(TeamName,'') +'-'+ case Isnull(UserID,'0') when '0' then '全队' else UserID end) as 功能, SysName, BillType, PaperType,System,UpdateTime From BluetoothPrintStyle (NoLock) Where BillType ='";
            sqlArr[1] = EscapeBluetoothSqlText(billType);
            sqlArr[2] = @"' and PaperType ='";
            sqlArr[3] = EscapeBluetoothSqlText(paperID);
            sqlArr[4] = @"' and PaperColumn > 0 and DeleteStatus = 0 Order By UpdateTime Desc";

            string style = string.Concat(sqlArr);
            return CommonAnalyze.ToString(new DbHelperSQL(Common.DESEncrypt.Decrypt(this.ReadCookie("DBAccout")), this.LoadDBName()).Query_DataTable(style));
        }


        /// <summary>
        /// 删除蓝牙打印样式
        /// </summary>
        /// <param name="sysID"></param>
        /// <returns></returns>
        public string DeletedBluetoothPrintStyle(string sysID)
        {
            var response = new ResponseData();
            response.SetResult(1);
            var result = response;
            var result2 = result;
            // Soft delete: DeleteStatus becomes 1, so the list query and the duplicate check skip
            // the row. The result is 1 when at least one row changed and 0 when the SysID matched
            // nothing.
            result2.SetResult(0 >= (new DbHelperSQL(Common.DESEncrypt.Decrypt(this.ReadCookie("DBAccout")), this.LoadDBName()).ExecuteSql("Update BluetoothPrintStyle Set DeleteStatus=1 Where SysID='" + EscapeBluetoothSqlText(sysID) + "'")) ? 0 : 1);
            return CommonAnalyze.ToString(result);
        }

        /// <summary>
        ///恢复系统默认的打印样式
        /// </summary>
        /// <param name="sysID"></param>
        /// <returns></returns>
        public string RestoreSystemBluetoothPrintStyle(string sysID)
        {
            string sql = CommonAnalyze.StringFormat(@"Update BluetoothPrintStyle Set DeleteStatus=0 Where SysID ='{0}'", EscapeBluetoothSqlText(sysID));

            var response = new ResponseData();
            response.SetResult(1);
            var result = response;
            var result2 = result;
            // Reverses the soft delete by setting DeleteStatus back to 0, with the same 1/0 result
            // rule as the delete.
            result2.SetResult(0 >= (new DbHelperSQL(Common.DESEncrypt.Decrypt(this.ReadCookie("DBAccout")), this.LoadDBName()).ExecuteSql(sql)) ? 0 : 1);
            return CommonAnalyze.ToString(result);
        }

        /// <summary>
        /// 获取蓝牙打印样式
        /// </summary>
        /// <param name="sysID"></param>
        /// <returns></returns>
        public string GetBluetoothPrintStyleOfSysID(string sysID)
        {
            DbHelperSQL dbHelperSQL = new DbHelperSQL(Common.DESEncrypt.Decrypt(this.ReadCookie("DBAccout")), this.LoadDBName());

            StringBuilder sql = new StringBuilder();
            // Adds TeamName and SysName as nullable columns when the table lacks them. This has to
            // run before the updates below, which name both columns. It runs on every call and
            // does nothing once both columns exist.
            sql.Append("if not exists(select 1 from syscolumns where id=object_id('BluetoothPrintStyle') and name='TeamName')");
            sql.Append(" begin ");
            sql.Append(" alter table BluetoothPrintStyle add TeamName varchar(100) null ");
            sql.Append(" end ");
            sql.Append("if not exists(select 1 from syscolumns where id=object_id('BluetoothPrintStyle') and name='SysName')");
            sql.Append(" begin ");
            sql.Append(" alter table BluetoothPrintStyle add SysName varchar(100) null ");
            sql.Append(" end ");
            dbHelperSQL.ExecuteSql(sql.ToString());

            sql = new StringBuilder();
            // Replaces nulls in both columns with empty strings across the whole table before the
            // row is read, so the returned row holds no null in either column.
            sql.Append(" Update BluetoothPrintStyle Set TeamName='' Where TeamName Is Null ");
            sql.Append(" Update BluetoothPrintStyle Set SysName='' Where SysName Is Null ");
            dbHelperSQL.ExecuteSql(sql.ToString());

            string query = " Select * From BluetoothPrintStyle (NoLock) Where SysID ='" + EscapeBluetoothSqlText(sysID) + "'";
            return CommonAnalyze.ToString(dbHelperSQL.Query_DataTable(query));
        }

        /// <summary>
        /// 获取团队名称
        /// </summary>
        /// <param name="teamName"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        public string GetBluetoothPrintTeamTab(string teamName, string userID)
        {
            // TeamUserNum counts each team's members through a correlated subquery. Only quotes
            // are escaped, so % or _ in teamName still act as LIKE wildcards. A null or empty
            // teamName gives '%%', which matches every non-null name.
            string str = "Select TeamID,TeamName,(select count(userID) from BluetoothPTeamUser(nolock) where TeamID = bpt.TeamID) as TeamUserNum From BluetoothPrintTeam bpt (NoLock) Where TeamName like '%" + EscapeBluetoothSqlText(teamName) + "%' ";
            //根据userID获取该用户的团队
            if (userID != null && userID != "")
            {
                // Restricts the list to teams that contain this user.
                str += " And TeamID In (Select TeamID From BluetoothPTeamUser (NoLock) Where UserID ='" + EscapeBluetoothSqlText(userID) + "')";
            }

            return CommonAnalyze.ToString(new DbHelperSQL(Common.DESEncrypt.Decrypt(this.ReadCookie("DBAccout")), this.LoadDBName()).Query_DataTable(str));
        }

        /// <summary>
        /// 删除团队名称
        /// </summary>
        /// <param name="teamID"></param>
        /// <returns></returns>
        public string DeleteBlutoothPrintTeam(string teamID)
        {
            // Removes only the BluetoothPrintTeam row. This statement leaves the team's
            // BluetoothPTeamUser entries in place.
            string str = string.Format("DELETE BluetoothPrintTeam WHERE TeamID ='{0}'", EscapeBluetoothSqlText(teamID));

            var response = new ResponseData();
            response.SetResult(1);
            var result = response;
            var result2 = result;
            result2.SetResult(0 >= (new DbHelperSQL(Common.DESEncrypt.Decrypt(this.ReadCookie("DBAccout")), this.LoadDBName()).ExecuteSql(str)) ? 0 : 1);
            return CommonAnalyze.ToString(result);
        }

        public string GetBluetoothPrintTeamStyle(string teamID)
        {
            string str = "Select * From BluetoothPrintTeam(NoLock) WHERE TeamID ='" + EscapeBluetoothSqlText(teamID) + "' Order By UpdateTime Desc";
            return CommonAnalyze.ToString(new DbHelperSQL(Common.DESEncrypt.Decrypt(this.ReadCookie("DBAccout")), this.LoadDBName()).Query_DataTable(str));
        }

        public string GetBluetoothPrintTeamUser(string teamID)
        {
            DbHelperSQL dbHelperSQL = new DbHelperSQL(Common.DESEncrypt.Decrypt(this.ReadCookie("DBAccout")), this.LoadDBName());
            string strOri = "Select UserID,UserName From User_U(NoLock) Where DeleteStatus=0 Order By UserID";
            // Returns two tables together: every active user, and the user IDs already in the
            // team, so the caller can mark which users are members.
            DataTablePair<DataTable, DataTable> tables = new DataTablePair<DataTable, DataTable>(dbHelperSQL.Query_DataTable(strOri), dbHelperSQL.Query_DataTable("Select UserID From BluetoothPTeamUser (NoLock) Where TeamID ='" + EscapeBluetoothSqlText(teamID) + "'"));
            return CommonAnalyze.ToString(tables);
        }

        private static string EscapeBluetoothSqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' literal, e.g. O'Neil
            // becomes O''Neil. Null passes through unchanged, and string.Concat and string.Format
            // then insert it as empty text.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        public partial class BluetoothPrintStyle
        {
            /// <summary>
            /// Set on insert to a GUID without hyphens. The update, delete, restore and lookup
            /// statements match rows on it.
            /// </summary>
            public string SysID { get; set; }
            /// <summary>
            /// SubmitBluetoothPrintStyle reads only whether this is empty: empty inserts a new row,
            /// and any other value updates.
            /// </summary>
            public string TeamID { get; set; }
            public string TeamName { get; set; }
            public string UserID { get; set; }

            public string SysName { get; set; }
            /// <summary>
            /// 0 is active and 1 is soft-deleted, as written by the delete and restore methods.
            /// </summary>
            public int DeleteStatus { get; set; }
            public string BillType { get; set; }
            public string PaperType { get; set; }
            /// <summary>
            /// 上边距
            /// </summary>
            public int FirstMargin { get; set; }
            /// <summary>
            /// 下边距
            /// </summary>
            public int SecondMargin { get; set; }
            /// <summary>
            /// 打印列个数
            /// </summary>
            public int PaperColumn { get; set; }
            /// <summary>
            /// 打印顺序（横或竖）
            /// </summary>
            public string PrintOrder { get; set; }
            /// <summary>
            /// 菜单按钮字体大小
            /// </summary>
            public int PrintSize { get; set; }
            /// <summary>
            /// 内容字体大小
            /// </summary>
            public int FontSize { get; set; }
            /// <summary>
            /// 二维码状态
            /// </summary>
            public int QRCodeStatus { get; set; }
            /// <summary>
            /// 二维码大小
            /// </summary>
            public int QRCodeSize { get; set; }
            /// <summary>
            /// 更新时间
            /// </summary>
            public string UpdateTime { get; set; }
        }

    }
}
