/*
 * Builds report column-header strings and reads labels, login details, a mode setting and a server
 * address from a per-user database, for the phone-side reports. GetColl only chooses a format
 * string from its arguments and touches no database. GetMoreLikes hands its work to
 * BuildColligateQuery. Each lookup opens its own database context or helper for that one call, so
 * the methods share no state and can be called in any order.
 */
using System;
using System.Data;
using System.Linq;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        #region 得到署别表中的全部记录 收发署队比例展示
        /**
         * @ReportType 报表类型
         * 时点报表： shidian
         * 年报(鸽龄)： gelin
         * 其他： 月报
         **/
        //得到时点报表、月报、年报的列头信息
        public string GetColl(string ReportType, string Season, string Month, string SelectType)
        {
            // This value is returned unchanged when no case below matches, such as a Month outside
            // the listed keys or a Season outside 1, 2, 3 and 12-15.
            string str = "";
            //时点报
            if (ReportType == "shidian")
            {
                string TimeNowName = "";
                string todayTimeForYear = "";
                // Both labels are reset only for this SelectType. The switch below passes them to
                // the format in every case.
                if (SelectType == "18500")
                {
                    TimeNowName = "";
                    todayTimeForYear = "";
                }
                // Keys mix single numbers with day ranges such as "12-15". Matching is exact, so
                // "01" or "12 - 15" matches no case and leaves str as first set.
                switch (Month)
                {
                    case "1":
                        str = string.Format("", TimeNowName, todayTimeForYear);
                        break;
                    case "2":
                        str = string.Format("", TimeNowName, todayTimeForYear);
                        break;
                    case "3":
                        str = string.Format("", TimeNowName, todayTimeForYear);
                        break;
                    case "12-15":
                        str = string.Format("", TimeNowName, todayTimeForYear);
                        break;
                    case "16-25":
                        str = string.Format("", TimeNowName, todayTimeForYear);
                        break;
                    case "26-31":
                        str = string.Format("", TimeNowName, todayTimeForYear);
                        break;
                    case "6":
                        str = string.Format("", TimeNowName, todayTimeForYear);
                        break;
                    case "7":
                        str = string.Format("", TimeNowName, todayTimeForYear);
                        break;
                    case "8":
                        str = string.Format("", TimeNowName, todayTimeForYear);
                        break;
                    case "9":
                        str = string.Format("", TimeNowName, todayTimeForYear);
                        break;
                    case "10":
                        str = string.Format("", TimeNowName, todayTimeForYear);
                        break;
                    case "11":
                        str = string.Format("", TimeNowName, todayTimeForYear);
                        break;
                }
            }
            //年报
            else if (ReportType == "gelin")
            {
                // Under this report type the case is chosen by Season and Month is ignored. Each
                // case then picks one of two formats by SelectType.
                switch (Season)
                {
                    case "1":
                        if (SelectType == "18500")
                        {
                            str = string.Format("");
                        }
                        else
                        {
                            str = string.Format("");
                        }
                        break;
                    case "2":
                        if (SelectType == "18500")
                        {
                            str = string.Format("");
                        }
                        else
                        {
                            str = string.Format("");
                        }
                        break;
                    case "3":
                        if (SelectType == "18500")
                        {
                            str = string.Format("");
                        }
                        else
                        {
                            str = string.Format("");
                        }
                        break;
                    case "12-15":
                        if (SelectType == "18500")
                        {
                            str = string.Format("");
                        }
                        else
                        {
                            str = string.Format("");
                        }
                        break;
                }
            }
            //月报
            else
            {
                // Any other ReportType lands here, null included. Season and Month are not read on
                // this path.
                if (SelectType == "18500")
                {
                    str = string.Format("");
                }
                else
                {
                    str = string.Format("");
                }
            }
            return str;
        }
        #endregion

        #region 得到更多条件中的数据  收发署队比例展示

        /**
         * @ColumnName 当前列表类型
         * @Mores 搜索条件
         * **/
        public string GetMoreLikes(string ColumnName, string Mores)
        {
            // The first argument is fixed, and the column type and search conditions are passed
            // through unchanged.
            return this.BuildColligateQuery("速度排序", ColumnName, Mores);
        }

        #endregion

        #region  其他
        /// <param name="DbName">用户数据库</param>
        /// <param name="whereCol">where条件的列</param>
        /// <param name="whereVal">条件值</param>
        /// <returns>族别棚号名称</returns>
        public string GetTableName(string DbName, string whereCol, string whereVal)
        {
            string ReturnStr = string.Empty;
            // whereCol is formatted straight into the statement as the PROP_ value, so it must be
            // text that SQL accepts in that position, such as 3.
            string strSql = string.Format("Select ROW_NAME from BT_TABL_DEFIN Where TABLE_NAME='GN_FAQI_INFO' AND PROP_={0};", whereCol);
            // The context is created for this call only and disposed when the using block ends,
            // even if the query throws.
            using (DbContext db = PhoneFactory.Instance().GetDalUserDataBase(DbName))
            {
                ReturnStr = db.ExecuteSingle<string>(string.Empty, strSql, new ParamValue2<string>(whereVal));
            }
            return ReturnStr;
        }

        /// <summary>
        /// 得到字段在BT_TABL_DEFIN、BT_ARRY_DEFIN的显示名称
        /// </summary>
        /// <param name="DbName">用户数据库</param>
        /// <param name="whereCol">where条件的列</param>
        /// <param name="whereVal">条件值</param>
        /// <returns>族别棚号名称</returns>
        public string GetTableHeaderName(string DbName, string whereCol, string whereVal)
        {
            string ReturnStr = string.Empty;
            // This is the same lookup as GetTableName, but against the GN_DISPATCHBILL_INFO
            // entries of BT_TABL_DEFIN.
            string strSql = string.Format("Select ROW_NAME from BT_TABL_DEFIN Where TABLE_NAME='GN_DISPATCHBILL_INFO' AND PROP_={0};", whereCol);
            using (DbContext db = PhoneFactory.Instance().GetDalUserDataBase(DbName))
            {
                ReturnStr = db.ExecuteSingle<string>(string.Empty, strSql, new ParamValue2<string>(whereVal));
            }
            return ReturnStr;
        }

        /// <summary>
        /// 查找鸽主ID
        /// </summary>
        public DataTable GetPigeonLoginIdByID(string DBName, string LoginId)
        {
            DataTable dt = new DataTable();
            // The statement is fixed and always selects the PROP_=2 entry of the NM_LOGIN_INFO
            // definition.
            string strSql = string.Format("Select USER_HISTORY from BT_TABL_DEFIN Where TABLE_NAME='NM_LOGIN_INFO' AND PROP_=2");
            using (DbContext db = PhoneFactory.Instance().GetDalUserDataBase(DBName))
            {
                dt = db.ExecuteDataTable(strSql, new ParamBinding<string>(LoginId));
            }
            return dt;
        }
        /// <summary>
        /// 获取调度单模式调度单 用户修改模式下打开调度单修改界面这样可仅显示足环相关的几个输入框
        /// </summary>
        /// <param name="DBName">用户库名称</param>
        /// <returns>0-常规模式 1-用户修改模式</returns>
        public string GetDispatchBillMode(string DBName)
        {
            // The mode comes back as the raw text of the FqMode system parameter, such as "1", and
            // is not parsed here.
            return this.GetSysParameter(DBName, "FqMode");
        }

        /// <summary>
        /// 获取用户信息
        /// </summary>
        /// <param name="strInfo">查询的信息</param>
        /// <param name="DBName">数据库名称</param>
        public DataTable GetUserInfo(string strInfo, string DBName)
        {
            DataTable dt = new DataTable();
            // A null or empty strInfo runs no query, and the result is then a new DataTable with
            // no columns and no rows.
            if (!string.IsNullOrEmpty(strInfo))
            {
                // strInfo becomes the select list, so it may name several columns, such as
                // "LOGIN_ID,ALIAS_NAME". Every row of NM_LOGIN_INFO is returned.
                string strSql = string.Format("select {0} from NM_LOGIN_INFO", strInfo);
                dt = DbHelperSQLCommand.Instance(DbSession.Default.FromName(DBName)).ExecuteTable(strSql);
            }
            return dt;
        }

        //根据登录ID查询客户端显示姓名
        #region
        /// <summary>
        /// 根据登录ID查询客户端显示姓名
        /// </summary>
        /// <param name="loginID">登录ID</param>
        /// <returns>名称</returns>
        public string GetLoginName(string loginID, string DBName)
        {
            string name = "";
            // Doubling quotes keeps the ID inside its literal, so a'b becomes a''b. A null ID is
            // searched as an empty string.
            string safeLoginID = (loginID ?? string.Empty).Replace("'", "''");
            // The second placeholder takes the column name "$IS_$US" as it stands, so only rows
            // where that column equals 0 match.
            string strSql = string.Format("select ALIAS_NAME from NM_LOGIN_INFO where LOGIN_ID='{0}' and {1}=0", safeLoginID, "$IS_$US");
            DataTable dt = DbHelperSQLCommand.Instance(DbSession.Default.FromName(DBName)).ExecuteTable(strSql);
            // When several rows match, each one overwrites name and the last row read wins. With
            // no rows, the initial value is returned.
            foreach(DataRow dr in dt.Rows)
            {
                name = Convert.ToString(dr["ALIAS_NAME"]);
            }
            return name;
        }
        #endregion

        public string GetUrlAddress(string DbName)
        {
            string url = string.Empty;
            using (DbContext db = PhoneFactory.Instance().GetDalUserDataBase(DbName))
            {
                url = db.ExecuteSingle<string>(string.Empty, "SELECT L_SERVER_ADDRESS FROM GN_RACEPIGEONSTATION_INIT", null);
            }

            url = url.TrimEnd(new char[] { '/' });
            return url + ":8080";
            
        }
        #endregion
    }
}
