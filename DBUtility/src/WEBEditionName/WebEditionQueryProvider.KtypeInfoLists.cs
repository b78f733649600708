/*
 * Each method here runs one query against the database named by DBName. It opens a context with
 * BaseHelper.CreateContext(new DbHelperSQL(DBName)), looks up a named SQL template through
 * WEBEndition_Sql.GetSql, and fills the template's placeholders with string.Format using filter
 * fragments built by Add and GetInteger. The context is disposed in a finally block, so nothing is
 * shared between calls. The paged lookups run a count query first and store it in Total or total,
 * then run the page query with the same filter text.
 */
using System;
using System.Data;
using System.Web;
using Dapper;
using Model;
using static Model.Web_Query;

namespace DBUtility.WEBEditionName
{
    partial class WebEditionQueryProvider:BaseWEBEditionName
    {
        /// <summary>
        /// 获取部门列表（分页）
        /// </summary>
        /// <param name="data"></param>
        /// <param name="Total"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public DataTable GetDepartmentSelectList_Right(GetRightInfoSelectListModel data, out int Total, string DBName)
        {
            // Total is zeroed first, so a caller that gets the early empty table also sees a count
            // of 0.
            Total = 0;
            string sWhere = "";
            // A CompanyID of 2 selects the shorter exclusion list. Every other value, including 0,
            // gets the longer one.
            if (Convert.ToInt32(data.CompanyID) == 2)
            {
                // The fragment begins with "and", so the template's own WHERE clause must come
                // before the {0} slot it fills.
                sWhere = Add(sWhere, " and ID not in (131013,131014,130992) ", new string[] { });
            }
            else
            {
                sWhere = Add(sWhere, " and ID not in (131013,131014,125917,396834,307338,126106,284977,281294,296136,126106,284977,281294) ", new string[] { });
            }

            var dbContext = BaseHelper.CreateContext(new DbHelperSQL(DBName));
            try
            {
                // This anonymous object supplies @LoginName and @CompanyID to every query below. A
                // non-empty LoginID is passed as it is; otherwise the value built by GetInteger is
                // used.
                object cnn = new
                {
                    LoginName = !string.IsNullOrEmpty(data.LoginID) ? (object)data.LoginID : GetInteger("AccountName=@LoginName", data.LoginID, "LoginName"),
                    CompanyID = data.CompanyID
                };
                int AccountRole = data.AccountRole;
                // Accounts whose role is not 1 go through an extra check. Role 1 skips it and
                // keeps only the exclusions chosen above.
                if (AccountRole != 1)
                {
                    int totalRecordCount = dbContext.ExecuteSingle<int>(WEBEndition_Sql.GetSql(DBName, "GetAccountUserCount"), cnn);
                    // A positive user count ends the method with an empty table and Total left at
                    // 0. A zero count lets the query go on with a further ID exclusion.
                    if (totalRecordCount > 0)
                    {
                        return new DataTable();
                    }
                    else
                    {
                        sWhere = Add(sWhere, " and id not in (131013,131014,125917,396834,307338,126106,284977,281294,296136)");
                    }
                }


                // sWhere fills slot {0} of the count template, so the total matches the rows the
                // page query can return.
                string query = string.Format(WEBEndition_Sql.GetSql(DBName, "GetCountSql_zzl"), sWhere);
                Total = dbContext.ExecuteSingle<int>(query, cnn, null, null, System.Data.CommandType.Text);
                // PageSize goes into {1} and the skip count into {2}. For example, Page 3 with
                // PageSize 20 skips (3-1)*20 = 40 rows, and Page 1 skips none.
                var sql = string.Format(WEBEndition_Sql.GetSql(DBName, "GetPageSql_zzl"), sWhere, data.PageSize, (data.Page - 1) * data.PageSize);

                return dbContext.ExecuteDataTable(sql, cnn, null, null, CommandType.Text);
            }
            finally
            {
                // This runs both after the early empty-table return and when a query throws.
                if (dbContext != null)
                {
                    dbContext.Dispose();
                }
            }
        }
        public override void DiffKtypeInfo(string KtypeID, string DBName)
        {
            var dbContext = BaseHelper.CreateContext(new DbHelperSQL(DBName));
            try
            {
                var sql = WEBEndition_Sql.GetSql(DBName, "DiffKtypeInfo");
                // The template is executed with no parameter object and no formatting.
                dbContext.Execute(sql);
            }
            finally
            {
                if (dbContext != null)
                {
                    dbContext.Dispose();
                }
            }
        }
        /// <summary>
        /// 获取商品类别信息列表
        /// </summary>
        /// <param name="data"></param>
        /// <param name="total"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetKtypeInfoList(GetKtypeInfoListModel data, ref int total, string DBName)

        {
            string item = "";
            // An item flag of 1 limits results to a fixed STypeID set, and an rItem of 1 removes
            // another set. Both filters can apply together, and if neither is 1 item stays empty.
            if (Convert.ToInt32(data.item) == 1)
            {
                item = Add(item, " AND STypeID IN (331818,331817,1126047,475421,1261727,1267026,28219,1143280,1143281,1247648,1143282,1248112,1283192,28218,1250403,5343,1275805) ");
            }
            if (Convert.ToInt32(data.rItem) == 1)
            {
                item = Add(item, " AND STypeID NOT IN (919,15730,1257405)");
            }
            // The object GetInteger returns, built from the login id and company id with their
            // parameter names, is passed to both the count query and the list query.
            object cnn = GetInteger("AccountName = @LoginName", data.LoginId, "LoginName", data.CompanyId, "company_id");
            var dbContext = BaseHelper.CreateContext(new DbHelperSQL(DBName));
            try
            {
                var sql1 = string.Format(WEBEndition_Sql.GetSql(DBName, "GetKtypeAccountCount"), item);
                total = dbContext.ExecuteSingle<int>(sql1, cnn, null, null, CommandType.Text);

                // The template takes an inclusive row range. For Page 2 with PageSize 10, the
                // start is (2-1)*10+1 = 11 and the end is 2*10 = 20; item fills slot {2}.
                var query = string.Format(WEBEndition_Sql.GetSql(DBName, "GetKtypeInfoList"), (data.Page - 1) * data.PageSize + 1, data.Page * data.PageSize, item);
                return dbContext.ExecuteDataTable(query, cnn, null, null, CommandType.Text);
            }
            finally
            {
                if (dbContext != null)
                {
                    dbContext.Dispose();
                }
            }
        }
        /// <summary>
        /// 更改商品扩展属性信息
        /// </summary>
        /// <param name="data"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SetBelrator_StockExtendInfo(SetBelrator_StockExtendInfoModel data, string DBName)
        {
            var dbContext = BaseHelper.CreateContext(new DbHelperSQL(DBName));
            try
            {
                string KtypeID = data.KtypeID;
                string IsProtein = data.IsProtein;
                string ProteinValue = data.ProteinValue;
                DateTime now = DateTime.Now;
                // FactoryDate is stamped with the current local time, formatted by
                // ToFormatStr4Web, on every call.
                object obj2 = new { KtypeID = KtypeID, IsProtein = IsProtein, ProteinValue = ProteinValue, FactoryDate = now.ToFormatStr4Web() };
                var sql = WEBEndition_Sql.GetSql(DBName, "SetBelrator_StockExtendInfo");
                // The method returns true only when the statement affects at least one row.
                return dbContext.Execute(sql, obj2, null, null, CommandType.Text) > 0;
            }
            finally
            {
                if (dbContext != null)
                {
                    dbContext.Dispose();
                }
            }
        }
        /// <summary>
        /// 获取商品经纬度信息
        /// </summary>
        /// <param name="KtypeID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetLatitudeAndLongitude(string KtypeID, string DBName)
        {
            var dbContext = BaseHelper.CreateContext(new DbHelperSQL(DBName));
            try
            {
                string sWhere = "";
                // The id matches at any of the four levels K1 to K4, so a higher-level category
                // brings in everything beneath it.
                sWhere = Add(sWhere, GetInteger("AND (K1.K1ID = @KtypeID OR K2.K2ID = @KtypeID OR K3.K3ID = @KtypeID OR K4.K4ID = @KtypeID)", KtypeID, "KtypeID"));
                var sql = string.Format(WEBEndition_Sql.GetSql(DBName, "GetLatitudeAndLongitude"), sWhere);
                return dbContext.ExecuteDataTable(sql);
            }
            finally
            {
                if (dbContext != null)
                {
                    dbContext.Dispose();
                }
            }
        }
        /// <summary>
        /// 配车配装工作首页单据记录排序信息
        /// </summary>
        /// <param name="BillID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCarLoadBillIndexSortInfo(string BillID, string DBName)
        {
            string sql = string.Empty;
            var dbContext = BaseHelper.CreateContext(new DbHelperSQL(DBName));
            try
            {
                // Convert.ToInt64 throws for a BillID that is not numeric, before any SQL runs.
                // Only the parsed number is written into the template.
                sql = string.Format(WEBEndition_Sql.GetSql(DBName, "GetCarLoadBillIndexSortInfo"), Convert.ToInt64(BillID));
                return dbContext.ExecuteDataTable(sql);
            }
            finally
            {
                if (dbContext != null)
                {
                    dbContext.Dispose();
                }
            }
        }

        /// <summary>
        /// 获取类别
        /// </summary>
        /// <param name="STypeID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetKtypeSelect(string STypeID, string DBName)
        {
            DataTable temp = new DataTable();

            var dbContext = BaseHelper.CreateContext(new DbHelperSQL(DBName));
            try
            {
                var sql = WEBEndition_Sql.GetSql(DBName, "GetKtypeSelect");
                // The query result replaces the empty table that temp started with.
                temp = dbContext.ExecuteDataTable(sql);
            }
            finally
            {
                if (dbContext != null)
                {
                    dbContext.Dispose();
                }
            }
            return temp;
        }
        public override DataTable GetWltQuariMexByBuyOrderGathering(string ktypeID, string stypeID, ref int total, int page, int pageSize, string DBName)
        {
            DataTable dt = new DataTable();
            string query = "";
            // The stock filter on t__Stock_info.StockID is added only when the department access
            // condition is not blank. Otherwise every stock is included.
            string sql5 = _GetStockDeptIDinAccessCondition(DBName);
            if (!string.IsNullOrWhiteSpace(sql5))
            {
                query = Add(query, GetStockIdInIdsCondition("t__Stock_info.StockID"), sql5);
            }
            // As with the lookup above, ktypeID matches at any of the p.K1ID to p.K4ID levels.
            query = Add(query, GetInteger("AND (p.K1ID=@KtypeID or p.K2ID=@KtypeID or p.K3ID=@KtypeID or p.K4ID=@KtypeID)", ktypeID));

            var dbContext = BaseHelper.CreateContext(new DbHelperSQL(DBName));
            try
            {
                var sql = WEBEndition_Sql.GetSql(DBName, "GetWltLiBangByBuyOrderGathering");
                // The count query runs with no parameter object, so every value it needs must
                // already be inside the query text.
                total = dbContext.ExecuteSingle<int>(string.Format(sql, query), null, null, null, CommandType.Text);


                var sql1 = WEBEndition_Sql.GetSql(DBName, "GetWltLiBangByBuyOrderGathering_1");
                // query fills {0}, and the inclusive row range fills {1} and {2}. For example,
                // page 1 with pageSize 50 gives rows 1 to 50.
                sql1 = string.Format(sql1, query, (page - 1) * pageSize + 1, page * pageSize);
                dt = dbContext.ExecuteDataTable(sql1);
            }
            finally
            {
                if (dbContext != null)
                {
                    dbContext.Dispose();
                }
            }
            return dt;
        }
    }
}
