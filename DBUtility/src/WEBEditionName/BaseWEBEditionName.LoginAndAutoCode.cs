/*
 * Database helpers for a partial base class: each method opens a context through
 * AccessFactory.DBaccess.openDB with Global.DBFilePath and a caller-supplied database name, then
 * reads a DataTable or runs a statement. Login and GetCusVisitedInfo pass values through an
 * anonymous parameter object and close their context in a finally block. The auto-code methods
 * keep their state in the S$Code table: CheckBaseAutoCode reads the barcode-rule state,
 * GetNewUserCode reads a prefix and counter and writes the incremented counter back, and
 * ExisteBarCode calls both while checking whether a value already exists in a target table.
 */
using System;
using System.Data;
using System.Linq;

namespace DBUtility.WEBEditionName
{ 
    public abstract partial class BaseWEBEditionName
    {
        //查询地址
        public static string address = "http://192.168.188.12:83/";
        /// <summary>
        /// //转换Like语句方法
        /// </summary>
        /// <param name="isLike"></param>
        /// <param name="columnName"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        public string StrConverToWhereLikes(bool isLike, string columnName, string str)
        {
            // Passes this instance and the static address to del_buffinfo's method of the same
            // name, which builds the returned text.
            return del_buffinfo.StrConverToWhereLikes(this, isLike, address, columnName, str);
        }
        /// <summary>
        /// 登录方法
        /// </summary>
        /// <param name="username">登录账号</param>
        /// <param name="password">登录密码</param>
        /// <param name="DBname">数据库名</param>
        /// <returns></returns>
        public DataTable Login(string username, string password, string DBname)
        {        
            // An empty account or database name returns an empty table without opening any
            // database.
            if (username.Length == 0 || DBname.Length == 0)
            {
                return new DataTable();
            }
            // The format string has no placeholders, so strUrl is exactly the literal path; the
            // credentials travel only in the parameter object below.
            string strUrl = string.Format("/ABMessageInfo/Login_Mnt", username, password);
            DbContext param = AccessFactory.DBaccess.openDB(Global.DBFilePath, DBname);
            try
            {

                // The anonymous object's property names, username and password, are what
                // GetDataTable receives as parameter values.
                var OrderId = new { username, password };
                DataTable dt = param.GetDataTable(strUrl, OrderId, null, null, CommandType.Text);
                return dt;
            }
            finally
            {
                // Runs whether or not GetDataTable throws, so the context opened above is closed
                // on both paths.
                if (param != null)
                {
                    param.Close();
                }
            }
        }
        /// <summary>
        /// 获取数据集
        /// </summary>
        /// <param name="sqlStr"></param>
        /// <param name="DBname"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string sqlStr, string DBname)
        {
            // Takes Tables[0], so the data set must contain at least one table or indexing throws.
            return AccessFactory.DBaccess.openDB(Global.DBFilePath, DBname).GetDataSet(sqlStr).Tables[0];
        }
        /// <summary>
        /// 执行语句
        /// </summary>
        /// <param name="sqlStr"></param>
        /// <param name="DBname"></param>
        /// <returns></returns>
        public bool SaveData(string sqlStr, string DBname)
        {
            // Reports success only when at least one row was affected; zero affected rows gives
            // false.
            return AccessFactory.DBaccess.openDB(Global.DBFilePath, DBname).SaveData(sqlStr) > 0 ? true : false;
        }
        /// <summary>
        /// //检查条码是否存在，存在返回新的值，不存在返回原值
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="DbTable"></param>
        /// <param name="DbColumn"></param>
        /// <param name="DbValue"></param>
        /// <param name="DbTableType">类型</param>
        /// <param name="IsUserCodeState">是否存用户编码</param>
        /// <returns></returns>
        public string ExisteBarCode(string DbName, string DbTable, string DbColumn, string DbValue, string DbTableType, ref bool IsUserCodeState, string EditionName)
        {
            // Stays empty unless the not-found branch copies DbValue into it.
            string Newbarcode = "";
            int index = 0;
            bool isLoop = false;
            bool isTrue = false;
            if (CheckBaseAutoCode(DbName))
            {
                isTrue = false;
            }
            //添加手工录入和预览功能不从自动编码取值
            do
            {
                string[] parms = new string[13];
                parms[00] = "Select * from ";
                parms[01] = DbTable;
                parms[02] = " Where ";
                parms[03] = DbColumn;
                parms[04] = " = '";
                // Null becomes empty and each single quote is doubled so the value stays inside
                // the SQL literal, e.g. O'Neil becomes O''Neil.
                parms[05] = (DbValue ?? "").Replace("'", "''");
                // ifnull turns a null isDeleted into '0', so only rows marked '-1' are excluded
                // from the match.
                parms[06] = "' and ifnull(isDeleted,'0')<>'-1'";
                string sql = string.Concat(parms);
                if (AccessFactory.DBaccess.openDB(Global.DBFilePath, DbName).GetDataTable(sql).Rows.Count > 0)
                {
                    if (isTrue)
                    {
                        Newbarcode = "";
                        isLoop = false;
                    }
                    else
                    {
                        // The value is taken, so a fresh code is drawn from S$Code, which also
                        // advances the stored counter; index 1 records that this happened.
                        DbValue = GetNewUserCode(DbName, DbTableType, EditionName);
                        index = index + 1;
                    }
                }
                else
                {
                    // IsUserCodeState is true only when index is 1, meaning the value was replaced
                    // by a generated code before this point; otherwise it is false.
                    if (index == 1)
                    {
                        IsUserCodeState = true;
                        index = index + 1;
                    }
                    else
                    {
                        IsUserCodeState = false;
                    }
                    Newbarcode = DbValue;
                    isLoop = false;
                }
            }
            while (isLoop);
            return Newbarcode;
        }

        #region 自动编码取值
        /// <summary>
        /// 基本资料是否存在自动编码
        /// </summary>
        /// <param name="DbName">数据库</param>
        /// <returns></returns>
        public static bool CheckBaseAutoCode(string DbName)
        {

            // Matches every S$Code row whose Fname contains the barcode-rule text.
            string sql = "Select * From S$Code where Fname like '%条码规则%' ";
            DataTable Dt = AccessFactory.DBaccess.openDB(Global.DBFilePath, DbName).GetDataTable(sql);
            if (Dt.Rows.Count > 0)
            {
                //检查自动码是否存在
                if (Global.To_Str(Dt.Rows[0]["Fstate"]) == "启用")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // With no matching row the check also returns true.
                return true;
            }
        }
        /// <summary>
        /// 自动编码取值
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="BaseInfo">表名</param>
        /// <param name="EditionName">对应单据名</param>
        /// <returns></returns>
        public static string GetNewUserCode(string DbName, string BaseInfo, string EditionName)
        {
            string Newbarcode = "";
            int index = 1;
            // The system-settings type uses the barcode-rule rows; any other type uses the
            // department-abbreviation rows.
            if (BaseInfo == "系统设置")
            {
                string sql = "Select * From S$Code where fname like '%条码规则%'";
                DataTable dt = AccessFactory.DBaccess.openDB(Global.DBFilePath, DbName).GetDataTable(sql);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // FIndex 1 supplies the counter and FIndex 0 the prefix; if several rows
                        // share an FIndex, the last one read wins.
                        if (Global.To_Str(dt.Rows[i]["FIndex"]) == "1")
                        {
                            index = Global.To_Int(dt.Rows[i]["FCode"]);
                        }
                        if (Global.To_Str(dt.Rows[i]["FIndex"]) == "0")
                        {
                            Newbarcode = Global.To_Str(dt.Rows[i]["FCode"]);
                        }
                    }
                }
                //默认自动编码加1
                index = index + 1;

                // The WHERE clause uses the same pattern as the read, so FCode is set on every row
                // it matches.
                sql = "update S$Code set FCode = '" + index.ToString() + "' where fname like '%条码规则%' ";
                int count = AccessFactory.DBaccess.openDB(Global.DBFilePath, DbName).SaveData(sql);
                // Example: prefix AB and stored counter 41 give index 42 and the code AB000042;
                // counters of seven or more digits are not padded or cut.
                Newbarcode = Newbarcode + index.ToString().PadLeft(6, '0');
            }
            else
            {
                // Same prefix-and-counter scheme as above, read from the department-abbreviation
                // rows.
                string sql = "Select * From S$Code where fname like '%部门缩写%'";
                DataTable dt = AccessFactory.DBaccess.openDB(Global.DBFilePath, DbName).GetDataTable(sql);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (Global.To_Str(dt.Rows[i]["FIndex"]) == "1")
                        {
                            index = Global.To_Int(dt.Rows[i]["FCode"]);
                        }
                        if (Global.To_Str(dt.Rows[i]["FIndex"]) == "0")
                        {
                            Newbarcode = Global.To_Str(dt.Rows[i]["FCode"]);
                        }
                    }
                }

                //默认自动编码加1
                index = index + 1;
                sql = "update S$Code set FCode = '" + index.ToString() + "' where fname like '%部门缩写%' ";
                int count = AccessFactory.DBaccess.openDB(Global.DBFilePath, DbName).SaveData(sql);
                // Example with no matching rows: index goes from 1 to 2 and the prefix stays
                // empty, giving 000002.
                Newbarcode = Newbarcode + index.ToString().PadLeft(6, '0');
            }
            return Newbarcode;
        }
        #endregion
        /// <summary>
        /// 获取用户采集信息
        /// </summary>
        /// <param name="billdate">日期（格式：0000-00-00 00:00:00）</param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public DataTable GetCusVisitedInfo(string billdate, string DBName)
        {
            DbContext param = AccessFactory.DBaccess.openDB(Global.DBFilePath, DBName);
            try
            {
                // The BillDate property binds to the ?BillDate placeholder in the query.
                var aa = new { BillDate = billdate };
                // Joins customers to records on customer number equal to organization ID and keeps
                // records dated on or after BillDate, renaming the columns through the aliases.
                var strSql = string.Format(@"select a.fnumber as userCode,a.fname as userName,a.fhptel as 'mobile',a.flptel as 'landLineTel',a.fbussAddress as 'fullAddress',b.fcontacts as 'linkMan',b.faddress as 'address',b.fusercode as 'agentCode' " +
                    @"from t_customer a ,t_record b where a.fnumber = b.forganizationID and b.fDate >= ?BillDate ");
                return param.GetDataTable(strSql, aa, null, null, CommandType.Text);
            }
            finally
            {
                if (param != null)
                {
                    // Closes the context after the query returns or throws.
                    param.Close();
                }
            }
        }
    }
}
