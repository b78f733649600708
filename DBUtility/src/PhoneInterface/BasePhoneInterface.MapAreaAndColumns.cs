/*
 * Answers phone-client queries through the per-database helpers from
 * DbManager.Instance.GetDbHelper. It checks an authorization password for sales bills priced below
 * the minimum. It lists the map areas, storage locations and stock rows a user may see, using one
 * shared area-code subquery with @UserCode bound through UserCodeParameters. It also builds SQL
 * fragments from the ColDesign table. GetTableColum returns a select-list piece and
 * GetTableColumWhere an and-condition, so callers must keep the leading comma or leading " and "
 * when appending them.
 */
using Model.JsonClass;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using RALMEVEL.HashObject;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 抽象基类
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// 销售单低于最低限价时的授权密码校验
        /// </summary>
        public bool SaleBillBelowMinSalePriceOfPassword(SaleBillBelowMinSalePriceOfPasswordModel model)
        {
            // Stays false when TBAuthorizationPassword has no rows, so an empty table rejects
            // every code.
            bool result = false;
            string sql = "select FPassword from TBAuthorizationPassword";
            // The helper is chosen by model.DbName but is handed
            // AppServerConfig.ApplicationDBConnectionString explicitly; only the first returned
            // row is compared.
            var dt = DbManager.Instance.GetDbHelper(model.DbName).QueryTable(sql.ToString(), AppServerConfig.ApplicationDBConnectionString);
            if (dt.Rows.Count > 0)
            {
                // Both sides are trimmed and compared with ordinal, case-sensitive equality, so "
                // abc " matches "abc" but "ABC" does not; ValidateCode must not be null because
                // Trim is called on it.
                if (dt.Rows[0]["FPassword"].ToString().Trim() == model.ValidateCode.Trim())
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }
        /// <summary>
        /// 获取业务用户所在的地图区域
        /// </summary>
        public HashObject GetUserLocationMapArea(GetUserLocationMapArea model)
        {
            // Collects three row lists and counts under fixed keys: MapRelation* for TBMapArea,
            // StorageLocation* for TBStorageLocation, and stand_byRelation* for TBStock.
            var ob = new HashObject();
            var strUserCode = "";
            if (!string.IsNullOrEmpty(model.UserId))
            {
                // The condition from GetUserAreaWhere only reaches the non-admin subquery; without
                // a UserId it stays empty.
                strUserCode = strUserCode + GetUserAreaWhere("TBMapAreaUser", model.UserId);
            }
            string strMapRelationCount = "";
            string strStorageLocationCount = "";
            string strStockCount = "";
            PublicClassInfo pc = new PublicClassInfo();
            string optionSql = "";
            // Admins see every area code in TBMapArea; other users see only codes assigned to them
            // in TBMapAreaUser.
            if (pc.IsAdmin(model.DbName, model.UserCode))
            {
                optionSql = string.Format(" select FAreaCode from TBMapArea ");
            }
            else
            {
                optionSql = string.Format(" select FAreaCode from TBMapAreaUser where FUserCode=@UserCode {0} ", strUserCode);
            }
            var sql = string.Format("select * from TBMapArea where FAreaCode in (" + optionSql + ")", model.UserCode, strUserCode);
            var dt = DbManager.Instance.GetDbHelper(model.DbName).Query(sql, UserCodeParameters(model.UserCode)).Tables[0];
            // Compute counts the non-null FAreaCode values in the returned rows and the result is
            // kept as text, e.g. "3" for three rows.
            strMapRelationCount = dt.Compute("count(FAreaCode)", "").ToString();
            ob["MapRelationResult"] = new DataTableHelper().ToList(dt);
            sql = string.Format("select * from TBStorageLocation where FAreaCode in (" + optionSql + ")", model.UserCode, strUserCode);
            dt = DbManager.Instance.GetDbHelper(model.DbName).Query(sql, UserCodeParameters(model.UserCode)).Tables[0];
            strStorageLocationCount = dt.Compute("count(FAreaCode)", "").ToString();
            ob["StorageLocationResult"] = new DataTableHelper().ToList(dt);
            sql = string.Format("select * from TBStock where FAreaCode in (" + optionSql + ")", model.UserCode, strUserCode);
            dt = DbManager.Instance.GetDbHelper(model.DbName).Query(sql, UserCodeParameters(model.UserCode)).Tables[0];
            strStockCount = dt.Compute("count(FAreaCode)", "").ToString();
            ob["stand_byRelation_result"] = new DataTableHelper().ToList(dt);
            ob["MapRelationCount"] = strMapRelationCount.ToString();
            ob["StorageLocationCount"] = strStorageLocationCount.ToString();
            ob["stand_byRelationCount"] = strStockCount.ToString();
            return ob;
        }

        /// <summary>
        /// Each query gets a fresh array because one SqlParameter cannot sit in two commands'
        /// parameter collections; null becomes an empty string so the parameter always carries a
        /// value.
        /// </summary>
        private static SqlParameter[] UserCodeParameters(string userCode)
        {
            return new SqlParameter[] { new SqlParameter("@UserCode", (object)userCode ?? string.Empty) };
        }


        /// <summary>
        /// 表列
        /// </summary>
        public string GetTableColum(string DbName, string astable, string billtype)
        {
            string storekeeper = "";
            string sqlstr = "select ColShortName,ColNameCH,ColNameEN,ColNo,TabNo,VisibleSign,DesignSign,DefaultVal from ColDesign where TabNo=@BillType";
            SqlParameter[] parameters = new SqlParameter[]{
                new SqlParameter("@BillType",(object)billtype ?? string.Empty)            };
            DataTable dt = DbManager.Instance.GetDbHelper(DbName).Query(sqlstr, parameters).Tables[0];
            if (dt.Rows.Count > 0)
            {
                string colname = "";
                string asfname = "";
                // Every entry starts with a comma, so the result is empty when no row matches and
                // otherwise begins with "," to follow existing select columns.
                for (int i = 0; i < dt.Rows.Count; i = i + 1)
                {
                    asfname = dt.Rows[i]["DesignSign"].ToString();
                    colname = dt.Rows[i]["ColShortName"].ToString();
                    // NUMBER columns are wrapped so NULL or empty reads as 0: astable "a",
                    // ColShortName "FQty", ColNameEN "Qty" appends ",case when
                    // isnull(a.FQty,'')='' then 0 else a.FQty end as Qty".
                    if (asfname == "NUMBER")
                    {
                        try
                        {
                            string[] sqlArr = new string[9];
                            sqlArr[0] = "case when isnull(";
                            sqlArr[1] = astable;
                            sqlArr[2] = ".";
                            sqlArr[3] = colname;
                            sqlArr[4] = ",'')='' then 0 else ";
                            sqlArr[5] = astable;
                            sqlArr[6] = ".";
                            sqlArr[7] = colname;
                            sqlArr[8] = " end";
                            colname = string.Concat(sqlArr);
                        }
                        catch (Exception)
                        {
                            colname = "error!";
                        }
                        string[] arr = new string[5];
                        arr[0] = storekeeper;
                        arr[1] = ",";
                        arr[2] = colname;
                        arr[3] = " as ";
                        arr[4] = dt.Rows[i]["ColNameEN"].ToString();
                        storekeeper = string.Concat(arr);
                    }
                    else
                    {
                        // Other columns are only qualified and aliased, e.g. ",a.FName as Name".
                        string[] arr = new string[7];
                        arr[0] = storekeeper;
                        arr[1] = ",";
                        arr[2] = astable;
                        arr[3] = ".";
                        arr[4] = colname;
                        arr[5] = " as ";
                        arr[6] = dt.Rows[i]["ColNameEN"].ToString();
                        storekeeper = string.Concat(arr);
                    }
                }
            }
            return storekeeper;
        }


        /// <summary>
        /// Builds " and &lt;astable&gt;.&lt;column&gt;=&lt;UserField&gt; " from the first ColDesign
        /// row for BillType, copying UserField verbatim: "a", "FUser" and "'u01'" give " and
        /// a.FUser='u01' "; with no row it returns an empty string.
        /// </summary>
        public string GetTableColumWhere(string DbName, string astable, string BillType, string UserField, string UserFieldName)
        {
            string result = string.Empty;

            StringBuilder query = new StringBuilder();
            query.Append(@"select ColShortName,ColNameEN,DefaultVal
                        from ColDesign
                        where TabNo=@BillType");
            SqlParameter[] parameters = new SqlParameter[]{
                new SqlParameter("@UserField",UserFieldName),
                new SqlParameter("@BillType",(object)BillType ?? string.Empty)            };

            DataTable dt = DbManager.Instance.GetDbHelper(DbName).Query(query.ToString(), parameters).Tables[0];
            if (dt.Rows.Count > 0)
            {
                string[] arr = new string[8];
                arr[0] = result;
                arr[1] = " and ";
                arr[2] = astable;
                arr[3] = ".";
                arr[4] = dt.Rows[0]["ColShortName"].ToString();
                arr[5] = "=";
                arr[6] = UserField;
                arr[7] = " ";
                result = string.Concat(arr);
            }
            return result;
        }
    }
}
