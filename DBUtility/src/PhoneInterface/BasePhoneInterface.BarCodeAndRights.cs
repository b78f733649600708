/*
 * Phone-side helpers that open a DbContext for the named database, run SQL built from SQLConstStr
 * templates and return a plain value. ExisteBarCode checks whether a code is already taken. When
 * the self-numbering parameter is on, it keeps advancing a stored counter and re-checking until a
 * prefixed code is free, and it reports through IsUserCodeState whether the caller's own value was
 * accepted. UpdateBaseInfoRight inserts rights rows inside a transaction. GetUserLimits and
 * GetCustomerBillID run read-only queries.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Dapper;
using DBUtility;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 手机端接口类
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        #region 条码相关

        /// <summary>
        /// 验证条码并匹配条码号
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="DbTableName">表名</param>
        /// <param name="DbColumnName">列名</param>
        /// <param name="DbValue">值</param>
        /// <param name="DbTableType">表类型</param>
        /// <returns></returns>
        public string ExisteBarCode(string DbName, string DbTableName, string DbColumnName, string DbValue, string DbTableType, ref bool IsUserCodeState)
        {
            // This stays SQLConstStr.Null unless a free code is found, so a taken code with
            // self-numbering off returns SQLConstStr.Null.
            string strSqlText = SQLConstStr.Null;
            string str2 = "";
            // index is 1 only while the caller's own DbValue is being checked, which is how
            // IsUserCodeState tells a supplied code from a generated one.
            int index = 1;
            int num3 = 0;
            // flag keeps the do-while running, and flag2 records whether the self-numbering
            // parameter equals Y1.
            bool flag = true;
            bool flag2 = false;
            //判断是否启用自行编号
            if (this.GetSqlExecuteScalar(DbName, SQLConstStr.SELECT_PARA3) == SQLConstStr.Y1)
                flag2 = true;
            using (DbContext db = ConfigManager.ConnetionDB.OpenDb(DbName))
            {
                do
                {
                    string str3 = string.Empty;
                    // Each pass rebuilds the existence query from the table and column names and
                    // checks the current DbValue, which is replaced after a code is generated.
                    string baseInfoID = string.Format(SQLConstStr.Select_BASE_INFORMATION, DbTableName, DbColumnName);
                    if (db.ExecuteSingle<int>(Constants.ACTION_GETMD_SQL_T_PARA_COUNT, baseInfoID, new { szPara = DbValue }) > 0)
                    {
                        if (flag2)
                        {
                            // Barcode tables and other base tables keep separate prefix and
                            // counter parameters, and any DbTableType other than
                            // BARCODE_TABLE_TYPE uses the base ones.
                            str3 = DbTableType == SQLConstStr.BARCODE_TABLE_TYPE ? SQLConstStr.PARA_BARCODE_PREFIX : SQLConstStr.PARA_BARCODE_PREFIX_BASE;
                            str2 = this.GetSqlExecuteScalar(DbName, str3);
                            str3 = DbTableType == SQLConstStr.BARCODE_TABLE_TYPE ? SQLConstStr.PARA_BARCODE_NO : SQLConstStr.PARA_BARCODE_NO_BASE;
                            // If the taken value carries the prefix and a numeric tail, that tail
                            // becomes the last number; otherwise the stored counter is read. With
                            // prefix "T" and value "T000041", num3 is 41. An empty prefix matches
                            // every value, so the whole value must then parse.
                            if (str2 == null || !DbValue.StartsWith(str2) || !int.TryParse(DbValue.Substring(str2.Length), out num3))
                                num3 = Convert.ToInt32(this.GetSqlExecuteScalar(DbName, str3));
                            baseInfoID = string.Format(SQLConstStr.UPDATE_BARCODE_NO);
                            int nextNo = num3 + 1;
                            // The counter is stored as num3 + 1 and then read back, so the
                            // candidate comes from the stored value. 41 is written as 42, and the
                            // next candidate is "T000042". A null prefix concatenates as empty.
                            db.Execute(baseInfoID, new { szName = str3, szValue = nextNo.ToString() });
                            if (db.State == ConnectionState.Open)
                                db.Close();
                            num3 = Convert.ToInt32(this.GetSqlExecuteScalar(DbName, str3));
                            DbValue = str2 + num3.ToString().PadLeft(6, '0');
                            // Moving index past 1 marks any later free code as generated, and the
                            // loop re-checks the new candidate.
                            index++;
                        }
                        else
                        {
                            strSqlText = SQLConstStr.Null;
                            flag = false;
                        }
                    }
                    else
                    {
                        // A free value on the first pass is the caller's own code; a free value on
                        // a later pass is a generated one.
                        if (index == 1)
                        {
                            IsUserCodeState = true;
                            index++;
                        }
                        else
                        {
                            IsUserCodeState = false;
                        }
                        strSqlText = DbValue;
                        flag = false;
                    }
                }
                while (flag);
            }
            return strSqlText;
        }

        #endregion

        /// <summary>
        /// 是否启用自动新增功能
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="RightMode">新增模式</param>
        /// <param name="ETypeID">类型编码</param>
        /// <param name="ParID">前项编码</param>
        /// <param name="szTypeID">当前传入编码</param>
        /// <returns></returns>
        public bool UpdateBaseInfoRight(string DbName, string RightMode, string ETypeID, string ParID, string szTypeID)
        {
            // The catch rethrows, so callers see either true or an exception. An empty RightMode
            // returns true without writing anything.
            bool flag = true;
            using (DbContext db = ConfigManager.ConnetionDB.OpenDb(DbName))
            {
                try
                {
                    string str = "";
                    if (!string.IsNullOrEmpty(RightMode))
                    {
                        // Only "1" and "2" choose a target. Any other mode leaves str empty, and
                        // both templates are formatted with an empty name.
                        switch (RightMode)
                        {
                            case "1":
                                str = SQLConstStr.Department;
                                break;
                            case "2":
                                str = SQLConstStr.CHP;
                                break;
                        }
                        StringBuilder sb = new StringBuilder();
                        // The two insert templates, wrapped by SQLIF and SQLEND, go out as one
                        // batch that shares the parameters below.
                        sb.AppendLine(string.Format(SQLConstStr.insert_BASE_INFORMATION_RIGHT, str));
                        sb.AppendLine(SQLConstStr.SQLIF);
                        sb.AppendLine(string.Format(SQLConstStr.insert_BASE_INFORMATION_RIGHT1, str));
                        sb.AppendLine(SQLConstStr.SQLEND);
                        object cmd = new { ParID = ParID, ETypeID = ETypeID, szTypeID = szTypeID, szTypeName = SQLConstStr.Null };
                        // The batch runs inside a transaction and is committed only after Execute
                        // returns.
                        db.ExecuteTransaction();
                        int num = db.Execute(sb.ToString(), cmd, db.Transaction);
                        db.Commit();
                    }
                }
                catch (Exception)
                {
                    flag = false;
                    // Rollback runs only if the transaction was already opened, and the original
                    // exception is then rethrown.
                    if (db.IsTransaction)
                        db.Rollback();
                    throw;
                }
            }
            return flag;
        }

        /// <summary>
        /// 获取用户权限
        /// </summary>
        /// <param name="dbName">数据库名称</param>
        /// <param name="loginID">用户ID</param>
        /// <param name="limits">权限名称集</param>
        /// <returns></returns>
        public DataTable GetUserLimits(string dbName, string loginID, string limits)
        {
            // A non-empty list becomes an IN clause through BuildStrForIN and SQLIN, while null or
            // empty falls back to CangKUs13.
            if (!string.IsNullOrEmpty(limits))
                limits = string.Format(SQLConstStr.SQLIN, limits.BuildStrForIN(SQLConstStr.CangKUs0, SQLConstStr.CangKUs15), SQLConstStr.CangKUs14);
            else
                limits = SQLConstStr.CangKUs13;
            string str = "";
            // Which user-limits query runs depends on whether the built clause contains CangKUs12.
            if (limits.Contains(SQLConstStr.CangKUs12))
            {
                str = string.Format(SQLConstStr.Select_USER_LIMITS, limits, loginID);
            }
            else
            {
                str = string.Format(SQLConstStr.Select_USER_LIMITS_U, limits, loginID);
            }
            using (DbContext db = ConfigManager.ConnetionDB.OpenDb(dbName))
            {
                // The rows are turned into a DataTable before the context is disposed.
                return db.Query(str).AsTable();
            }
        }

        /// <summary>
        /// 获取最大单据号
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="BTypeID">挂接单号类型</param>
        /// <param name="AddType">是否拼接字意</param>
        /// <returns></returns>
        public string GetCustomerBillID(string DbName, string BTypeID, string AddType)
        {
            string strSql = "";
            // Only an exact SQLConstStr.Y1 selects SQLY, and null or any other value uses SQLN.
            if (AddType == SQLConstStr.Y1)
            {
                strSql = string.Format(SQLConstStr.SELECT_CUSTOMER1, BTypeID,SQLConstStr.SQLY);
            }
            else
            {
                strSql = string.Format(SQLConstStr.SELECT_CUSTOMER1, BTypeID, SQLConstStr.SQLN);
            }
            DataTable dt;
            using (DbContext db = ConfigManager.ConnetionDB.OpenDb(DbName))
            {
                dt = db.Query(strSql).AsTable();
            }
            // Only the first row's COLUMN_NAME value is returned, and no rows gives an empty
            // string.
            if (dt.Rows.Count > ConstBack.RDTABLE_0)
            {
                return dt.Rows[ConstBack.RDTABLE_0][SQLConstStr.COLUMN_NAME].ToString();
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
