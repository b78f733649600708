/*
 * Serves mobile-interface queries over manufacturing bills, order bodies and counterparty balances
 * by building SQL text and running it through DBOperate.ExecSelSQLRetDataTable against the
 * database named in each request. The SQL comes either from resource templates filled with escaped
 * values or from text paired with SqlParameter lists. Each method stands alone, keeping no state
 * between calls and needing no other method called first. The list query grows its WHERE text one
 * optional filter at a time and then wraps it in an outer template, while the head and body
 * queries format a single bill number into a template.
 */
using Holders;
using Model.JsonClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {

       
        /// <summary>
        /// 获取生产制造单清单 
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public override DataTable GetManufactureBillQueryOfBillList(GetManufactureBillQueryOfBillList Model)
        {
            // The base query comes from a resource, and each optional filter below appends an "
            // and ..." clause to it, so the base text must end where an extra predicate may
            // follow.
            string sql = StringResources.GetString(1393674);
            List<SqlParameter> SqlParas = new List<SqlParameter>();

            // The date range is added only when both bounds are present, so a begin without an
            // end, or the reverse, adds no date filter. Here and in every later check, blank or
            // whitespace-only values count as absent.
            if (!string.IsNullOrWhiteSpace(Model.FDateTimeBegin) && !string.IsNullOrWhiteSpace(Model.FDateTimeEnd))
            {
                string[] strarr = new string[3];
                strarr[0] = sql;
                strarr[1] = " and a.FDateTime >= @FDateTimeBegin";
                strarr[2] = " and a.FDateTime <= @FDateTimeEnd";
                sql = string.Concat(strarr);
                SqlParas.Add(new SqlParameter("@FDateTimeBegin", Model.FDateTimeBegin));
                SqlParas.Add(new SqlParameter("@FDateTimeEnd", Model.FDateTimeEnd));
            }
            if (!string.IsNullOrWhiteSpace(Model.FCheck))
            {
                // FCheck is appended verbatim with no parameter, so it must already be a complete
                // predicate.
                sql = sql + " and " + Model.FCheck;
            }
            if (!string.IsNullOrWhiteSpace(Model.FActive))
            {
                sql = sql + " and a.FActive = @FActive";
                SqlParas.Add(new SqlParameter("@FActive", Model.FActive));
            }
            if (!string.IsNullOrWhiteSpace(Model.FStatus))
            {
                sql = sql + " and a.FStatus = @FStatus";
                SqlParas.Add(new SqlParameter("@FStatus", Model.FStatus));
            }
            if (!string.IsNullOrWhiteSpace(Model.FSupplyID))
            {
                // FSupplyID is matched against the a.FBrID column, not a column of its own name.
                sql = sql + " and a.FBrID = @FSupplyID";
                SqlParas.Add(new SqlParameter("@FSupplyID", Model.FSupplyID));
            }
            if (!string.IsNullOrWhiteSpace(Model.FDeptID))
            {
                sql = sql + " and a.FDeptID = @FDeptID";
                SqlParas.Add(new SqlParameter("@FDeptID", Model.FDeptID));
            }
            if (!string.IsNullOrWhiteSpace(Model.FEmpID))
            {
                sql = sql + " and a.FEmpID = @FEmpID";
                SqlParas.Add(new SqlParameter("@FEmpID", Model.FEmpID));
            }
            if (!string.IsNullOrWhiteSpace(Model.FBillNumber))
            {
                sql = sql + " and a.FBillNumber like @FBillNumber";
                // The bill number is wrapped in % on both sides for a substring match. For
                // example, MO12 becomes %MO12% and also matches XMO123.
                SqlParas.Add(new SqlParameter("@FBillNumber", "%" + Model.FBillNumber + "%"));
            }
            if (!string.IsNullOrWhiteSpace(Model.FSubmitStatus))
            {
                sql = sql + " and a.FSubmitStatus = @FSubmitStatus";
                SqlParas.Add(new SqlParameter("@FSubmitStatus", Model.FSubmitStatus));
            }
            // The filtered text becomes argument {0} of an outer template, so braces inside it are
            // not read as format items. Only the parameters whose filters were added are sent.
            sql = string.Format(StringResources.GetString(8049123), sql);
            return DBOperate.ExecSelSQLRetDataTable(sql, Model.DBName, SqlParas.ToArray());
        }


        /// <summary>
        /// 获取生产制造单表头数据
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public override DataTable GetManufactureBillQueryOfBillHead(GetManufactureBillQueryOfBillHead Model)
        {
            string maxSql = GetMaxUpperSql(Model.DBName, StringResources.GetString(8050631), StringResources.GetString(8050658), "722", "VORDDATA");
            string appLocking = StringResources.GetString(8050693);
            string appLockingPID = string.Empty;
            // When IsAppLocking reports true, the locking fragment is swapped and a second
            // fragment is filled in. Otherwise appLockingPID stays empty and adds nothing.
            if (IsAppLocking(Model.DBName, StringResources.GetString(8050631), "722"))
            {
                appLocking = StringResources.GetString(8050728);
                appLockingPID = StringResources.GetString(8050783);
            }

            string[] sqlarr = new string[6];
            sqlarr[0] = StringResources.GetString(8050888);
            sqlarr[1] = maxSql;
            sqlarr[2] = appLocking;
            sqlarr[3] = StringResources.GetString(8051456);
            sqlarr[4] = appLockingPID;
            sqlarr[5] = StringResources.GetString(8052644);
            // The six fragments are joined in this order and the result is used as the format
            // string. The escaped bill number fills every {0}, and any brace in maxSql or the
            // other fragments is read as a format item.
            string sql = string.Format(string.Concat(sqlarr), EscapeSql(Model.Number));

            return DBOperate.ExecSelSQLRetDataTable(sql, Model.DBName);
        }


        /// <summary>
        /// 获取生产制造单表身数据
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public override DataTable GetManufactureBillQueryOfBillBody(GetManufactureBillQueryOfBillBody Model)
        {
            string sql = string.Format(StringResources.GetString(8052776), EscapeSql(Model.Number));
            return DBOperate.ExecSelSQLRetDataTable(sql, Model.DBName);
        }


        /// <summary>
        /// 生产领料单提交 
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public override DataTable SubmitPickBillData(SubmitPickBillData Model)
        {
            return new DataTable();
        }


        /// <summary>
        /// 生产完工单提交 
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public override DataTable SubmitCompletionBillData(SubmitCompletionBillData Model)
        {
            return new DataTable();
        }

        /// <summary>
        /// 月结处理
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Model"></param>
        /// <param name="EditionName"></param>
        /// <returns></returns>
        public override bool IsMonthProc(string DbName, Billndex Model, string EditionName)
        {
            // The result starts true and turns false only when the first row has FAccIsOk equal to
            // 1, or when any exception occurs. A query that returns no rows leaves it true.
            bool booler = true;
            string StrSql = string.Empty;
            DataTable dt = new DataTable();
            StrSql = StringResources.GetString(8055524);
            try
            {
                SqlParameter[] SqlPara = new SqlParameter[]
                {
                    new SqlParameter("@nUID", Model.FUserID)
                }; 

                dt = DBOperate.ExecSelSQLRetDataTable(StrSql, DbName, SqlPara);

                if (dt.Rows.Count > 0)
                {
                    // Convert.ToInt32 throws on DBNull or non-numeric text, and the catch below
                    // then yields false.
                    if (Convert.ToInt32(dt.Rows[0]["FAccIsOk"]) == 1)
                    {
                        booler = false;
                    }
                }
            }
            catch (Exception)
            {
                booler = false;
            }
            return booler;
        }

        /// <summary>
        /// 获取最后的往来余额
        /// </summary>
        /// <param name="dbName">数据库名称</param>
        /// <param name="loginID">登陆ID</param>
        /// <param name="sTypeID_">源头类型</param>
        /// <param name="bTypeID_">往来单位ID</param>
        /// <returns></returns>
        public override DataTable GetBTypeARAPTotalBalance(string dbName, string loginID, string sTypeID_, string bTypeID_)
        {
            string StrSql = string.Empty;
            // The value comes from the database function and is returned as column EndYgg of a
            // one-row table.
            StrSql += @"Select  dbo.GetBTypeARAPTotalBalance(@bTypeID) as  EndYgg ";
            // A null id is passed as DBNull.Value so that the function receives SQL NULL.
            SqlParameter SqlParame = new SqlParameter("@bTypeID", (object)bTypeID_ ?? DBNull.Value);
            return DBOperate.ExecSelSQLRetDataTable(StrSql, dbName, SqlParame);
        }

        /// <summary>
        /// 获取订购单表身
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public override DataTable GetOrderCallBodyList(GetOrderCallBodyList json)
        {

            string mainWhere = string.Empty;
            // The user type and database name are joined with no separator. For example, 25000 and
            // Demo give 25000Demo.
            string userKey = string.Concat(json.UserType, json.DBName);
            string fStatus = EscapeSql(json.FStatus);
            // The literal 25000 selects one template. Every other user type uses the second
            // template, which takes a third argument.
            if (json.UserType == "25000")
            {
                mainWhere = string.Format(StringResources.GetString(8066595), fStatus, userKey);
            }
            else
            {
                string filterBills = string.Empty;
                // Only user type 24413 fetches bill filters from ConfigSql. For any other type the
                // third argument stays empty.
                if (json.UserType == "24413")
                {
                    filterBills = ConfigSql.GetFilterBills(this, json.UserType, json.DBName);
                }
                mainWhere = string.Format(StringResources.GetString(8075483), fStatus, userKey, filterBills);
            }
            return DBOperate.ExecSelSQLRetDataTable(mainWhere, json.DBName);
        }

        /// <summary>
        /// 检查是否往来限制
        /// </summary>
        /// <param name="back"></param>
        /// <returns></returns>
        public override DataTable GetCheckPhoneBType(GetCheckPhoneBTypeObject back)
        {
            // The message and the two empty strings are fixed arguments, so only the bill number
            // varies between calls. The result comes back as column S.
            string sql = @"Select  dbo.GetCheckPhoneBType(@FBillNumber, '当前往来余额已超出信用额度！', '', '') as S";
            SqlParameter SqlParame = new SqlParameter("@FBillNumber", (object)back.FBillNumber ?? DBNull.Value);
            return DBOperate.ExecSelSQLRetDataTable(sql, back.DBName, SqlParame);

        }
    }
}
