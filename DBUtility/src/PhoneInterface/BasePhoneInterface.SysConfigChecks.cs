/*
 * Configuration and lookup helpers for the phone interface. They read an auto-allocate flag for
 * dispatch bills, call a stored procedure that checks whether a ledger is locked, and query
 * SysDataValues. Several overloads fill in empty or default arguments and hand off to fuller
 * versions. GetPayAtype flattens the first three columns of a table into comma-joined strings.
 * GetBillData turns a report type and period into a date range, using GetDay to push the end date
 * forward by one month's length.
 */
using System;
using System.Data;
using System.Reflection;
using System.Text;
using System.Web;
using Model;
using System.Data.SQLite;
using Dapper;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// BasePhoneInterface
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// 调度单是否自动分配
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool GetDispatchBillAutoAllocate(GetDispatchBillListModel model)
        {
            string TableName = DBUtility.PhoneTable.YHFlowIMEIData;

            // The where clause starts from the TableName filter, then PhoneCommon.AppendWhere adds
            // conditions from the model, then again for the table.
            DataTable dt = this.GetTable(DBUtility.PhoneTable.AcquisitionSys, PhoneCommon.AppendWhere(
                                         PhoneCommon.AppendWhere("TableName ='" + TableName + "'", model), TableName));

            // With no matching configuration row, the answer falls back to false.
            if (dt.Rows.Count > 0)
            {
                // Only the first matching row is read, and only the numeric value 1 means
                // auto-allocate.
                return Convert.ToInt32(dt.Rows[0][DBUtility.PhoneColumn.AutoAllocate]) == 1;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 根据登录类型、登录账户验证台账是否锁定
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="limitNum">登录账户</param>
        /// <param name="idObj">账户类型</param>
        /// <param name="loginId">店ID</param>
        /// <returns></returns>
        public string GetLimitTable(string DbName, string limitNum, string idObj, string loginId)
        {
            var result = string.Empty;
            // Runs the GetLimitTable stored procedure with the three values as parameters. Any
            // exception is logged and swallowed, so callers get an empty string on failure as well
            // as when nothing is returned.
            try { using (DbContext context = DbHelperFactory.createDbHelperForApptDb(DbName)) { result = context.ExecuteSingle<string>(string.Empty, "GetLimitTable", new { limitNum, idObj, loginId }, null, default(int?), CommandType.StoredProcedure); } }
            catch (Exception ex) { MSLog4.Loggin(MethodBase.GetCurrentMethod().Name, ex == null ? null : ex.ToString()); }
            return result;
        }
        /// <summary>
        /// 通过系统配置判断应用子项应该不包含
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="TypeName"></param>
        /// <returns></returns>
        public string IsGetSysDataValues(string DbName, string TypeName)
        {
            return IsGetSysDataValues(DbName, TypeName, string.Empty);
        }
        /// <summary>
        /// 通过系统配置判断应用子项应该不包含
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="TypeName"></param>
        /// <param name="TypeValues"></param>
        /// <returns></returns>
        public string IsGetSysDataValues(string DbName, string TypeName, string TypeValues)
        {
            var dt = DBUtility.PhoneInterface.PhoneCommon.GetSystemData();
            string result = string.Empty;
            string Col = string.Empty;
            // With no TypeValues the query selects the constant 1, so a non-empty result only
            // signals that the TypeName exists. Otherwise the matching TypeValues value itself is
            // returned.
            if (string.IsNullOrEmpty(TypeValues)) { Col = "1"; } else { Col = "TypeValues"; };
            StringBuilder sb = new StringBuilder();
            sb.Append(" select "+ Col  + " from SysDataValues where TypeName=@TypeName ");
            if (!string.IsNullOrEmpty(TypeValues)) { sb.Append(" and TypeValues=@TypeValues "); }
            using DbContext context = DbHelperFactory.createDbHelperForApptDb(DbName);
            // The context is created outside the try, so connection-creation errors propagate.
            // Query errors are logged and leave result empty.
            try { result = context.ExecuteSingle<string>(string.Empty, sb.ToString(), new { TypeName, TypeValues }); }
            catch (Exception ex) { MSLog4.Loggin(MethodBase.GetCurrentMethod().Name, ex == null ? null : ex.ToString()); }
            return result;
        }
        /// <summary>
        /// 获取单据抬头报文名称
        /// </summary>
        /// <param name="Version">机型版本</param>
        /// <param name="ColName">方法名称</param>
        /// <returns></returns>
        public string GetBillType(string Version, string ColName)
        {
            return GetBillType(Version, ColName, "");
        }
        /// <summary>
        /// 获取单据抬头报文名称
        /// </summary>
        /// <param name="Version">机型版本</param>
        /// <param name="ColName">方法名称</param>
        /// <param name="BillType">业务类型</param>
        /// <returns></returns>
        public string GetBillType(string Version, string ColName, string BillType)
        {
            // The full overload is called with PhoneColumn.HF4_PhoneReportNameConfig as its fourth
            // argument.
            return GetBillType(Version, ColName, BillType, PhoneColumn.HF4_PhoneReportNameConfig);
        }
        /// <summary>
        /// 格式化数据
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public string[] GetPayAtype(DataTable dt)
        {
            string[] arrResult = new string[3];
            arrResult[0] = "";
            arrResult[1] = "";
            arrResult[2] = "";
            // arrResult1 refers to the same array as arrResult, so the assignments below fill the
            // returned array. The table needs at least three columns, or indexing fails.
            string[] arrResult1 = arrResult;
            string DataKey = string.Empty;
            string DataValues = string.Empty;
            string DataState1 = "";
            foreach (DataRow dr in dt.Rows)
            {
                // Each column is joined with a trailing comma, e.g. rows (A,1,x),(B,2,y) give
                // "A,B", "1,2" and "x,y". An empty table leaves three empty strings.
                DataKey += dr[0].ToString() + ",";
                DataValues += dr[1].ToString() + ",";
                DataState1 += dr[2].ToString() + ",";
            }
            // Trim removes every leading and trailing comma, so empty values at either end of a
            // column disappear rather than keeping their position.
            DataKey = DataKey.Trim(',');
            DataValues = DataValues.Trim(',');
            DataState1 = DataState1.Trim(',');
            arrResult1[0] = DataKey;
            arrResult1[1] = DataValues;
            arrResult1[2] = DataState1;
            return arrResult;
        }
        /// <summary>
        /// 是否存在于该表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="tablename">表名称</param>
        /// <param name="columns">列名</param>
        /// <returns></returns>
        public bool isCollData(string DbName, string tablename, string columns)
        {
            // True when GetTable returns at least one row for the given table and columns.
            if (this.GetTable(DbName, tablename, "", columns, "").Rows.Count > 0)
            {
                return true;
            }
            else { return false; }
        }
        /// <summary>
        /// 判断表否存在
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="tablename">表名</param>
        /// <returns></returns>
        public bool isTable(string DbName, string tablename)
        {
            // The three-argument isTable overload is called with an empty third argument.
            return this.isTable(DbName, tablename, "");
        }
        /// <summary>
        /// 根据报表日期获取时间

        /// </summary>
        /// <param name="ReportType">报表类型</param>
        /// <param name="Season">报表期间</param>
        /// <param name="Month">月份</param>
        /// <param name="begindate">开始时间</param>
        /// <param name="enddate">结束时间</param>
        public void GetBillData(string ReportType, string Season, string Month, ref DateTime begindate, ref DateTime enddate)
        {
            // Monthly reports move both dates to the start of the chosen month. The end date then
            // gains that month's length, e.g. begindate Jan 1 with Month "3" gives Mar 1 to Apr 1.
            // Month must parse as an integer.
            if (ReportType == Convert.ToString(PhoneColumn.ReportType_Month))
            {
                enddate = begindate;
                begindate = begindate.AddMonths(Convert.ToInt32(Month) - 1);
                enddate = enddate.AddMonths(Convert.ToInt32(Month) - 1);
                enddate = enddate.AddDays(+this.GetDay(enddate));
            }
            else if (ReportType == Convert.ToString(PhoneColumn.ReportType_Day))
            {
                // The MidMorn_0_3 case keeps begindate and sets the end to three months later plus
                // that month's length, e.g. Jan 1 to Apr 1 plus 30 days, giving May 1.
                if (Season == Convert.ToString(PhoneColumn.MidMorn_0_3))
                {
                    enddate = begindate.AddMonths(+3);
                    enddate = enddate.AddDays(+this.GetDay(enddate));
                }
                else
                {
                    enddate = begindate;
                    // Other Season values shift by half-years: Season "2" gives Jan 1 to Jun 1
                    // plus 30 days (Jul 1), and Season "3" gives Jul 1 to Dec 1 plus 31 days (Jan
                    // 1). A report type matching neither branch leaves both dates unchanged.
                    begindate = begindate.AddMonths(6 * (Convert.ToInt32(Season) - 2));
                    enddate = enddate.AddMonths(6 * (Convert.ToInt32(Season) - 2) + 5);
                    enddate = enddate.AddDays(+this.GetDay(enddate));
                }
            }

        }
        /// <summary>
        ///获取该月的天数

        /// </summary>
        /// <param name="begindate"></param>
        /// <returns></returns>
        public int GetDay(DateTime begindate)
        {
            int month = begindate.Month;
            int day = 30;
            // Day counts use the Gregorian calendar, with 30 days for the remaining months.
            if (month == 1 || month == 3 || month == 5 || month == 7 || month == 8 || month == 10 || month == 12)
            {
                day = 31;
            }
            if (month == 2)
            {
                int year = begindate.Year;
                // Leap-year rule: 2000 gives 29, 1900 gives 28, 2024 gives 29.
                if (year % 4 == 0 && year % 100 != 0 || year % 400 == 0)
                {
                    day = 29;
                }
                else
                {
                    day = 28;
                }
            }
            return day;

        }
    }
}
