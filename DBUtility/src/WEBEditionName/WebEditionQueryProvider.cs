/*
 * Reads promotion-rule data and paged employee and stock lists from a SQL Server database picked
 * per call by DBName. Each query method builds a fresh DbHelperSQL from the "ConStringEncrypt"
 * config value plus that database name, runs a parameterized select, and returns the first table
 * of the result. The five promo-rule readers each filter one table by d_BillNumberID. The two
 * lookup methods first store the filtered row count in their ref parameter, then run a second
 * query for one page. No state is kept between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Model;
using static Model.Web_Query;
using Newtonsoft.Json;

namespace DBUtility.WEBEditionName
{
   partial class WebEditionQueryProvider:BaseWEBEditionName
    {
       public  WebEditionQueryProvider()
        {

        }
        /// <summary>
        /// Returns every rule row of one bill, ordered by n_Sort; the child-table readers below
        /// order by d_PromoRuleID instead, which keeps the rows of each rule together.
        /// </summary>
        public override  DataTable GetPromoRule_List(string BillNumberID, string DBName)
       {
           DbHelperSQL dbhelpsql = new DbHelperSQL(ConfigHelper.GetConfigString("ConStringEncrypt"), DBName);

           string strSql = @"select * from Pm_PromoRule where d_BillNumberID=@d_BillNumberID  order by n_Sort";
           SqlParameter[] parameters = 
                             {
	                            new SqlParameter("@d_BillNumberID", BillNumberID)
							};
           // A bill with no rules yields an empty table rather than null, since the first result
           // table is read directly.
           DataTable dt = dbhelpsql.Query(strSql, parameters).Tables[0];
           return dt;
       }
       public override DataTable GetPromoRulePtype(string BillNumberID, string DBName)
       {
           DbHelperSQL dbhelpsql = new DbHelperSQL(ConfigHelper.GetConfigString("ConStringEncrypt"), DBName);

           // string.Format has no arguments here and the text holds no braces, so the SQL passes
           // through unchanged.
           string strSql = string.Format(@"select * from Pm_PromoRulePtype 
    where d_BillNumberID=@d_BillNumberID order by d_PromoRuleID"); 
           SqlParameter[] parameters = 
                             {
	                            new SqlParameter("@d_BillNumberID", BillNumberID)
							};

           DataTable dt = dbhelpsql.Query(strSql, parameters).Tables[0];
           return dt;
       }
       public override DataTable GetPromoRuleBtype( string BillNumberID, string DBName)
       {
           DbHelperSQL dbhelpsql = new DbHelperSQL(ConfigHelper.GetConfigString("ConStringEncrypt"), DBName);

           string strSql = @"select * from Pm_PromoRuleBtype where d_BillNumberID=@d_BillNumberID order by d_PromoRuleID";
           SqlParameter[] parameters = 
                             {
	                            new SqlParameter("@d_BillNumberID", BillNumberID)
							};
           DataTable dt = dbhelpsql.Query(strSql, parameters).Tables[0];
           return dt;
       }
       public override DataTable GetPromoRuleStock(string BillNumberID, string DBName)
       {
           DbHelperSQL dbhelpsql = new DbHelperSQL(ConfigHelper.GetConfigString("ConStringEncrypt"), DBName);

           string strSql = @"select * from Pm_PromoRuleStock where d_BillNumberID=@d_BillNumberID order by d_PromoRuleID";
           SqlParameter[] parameters = 
                             {
	                            new SqlParameter("@d_BillNumberID", BillNumberID)
							};
           DataTable dt = dbhelpsql.Query(strSql, parameters).Tables[0];
           return dt;
       }
       public override DataTable GetPromoRuleEmployee(string BillNumberID, string DBName)
       {
           DbHelperSQL dbhelpsql = new DbHelperSQL(ConfigHelper.GetConfigString("ConStringEncrypt"), DBName);

           string strSql = @"select * from Pm_PromoRuleEmployee where d_BillNumberID=@d_BillNumberID order by d_PromoRuleID";
           SqlParameter[] parameters = 
                             {
	                            new SqlParameter("@d_BillNumberID", BillNumberID)
							};
           DataTable dt = dbhelpsql.Query(strSql, parameters).Tables[0];
           return dt;
       }
       /// <summary>
       /// Returns one page of employees whose id or name contains the search text, and sets count
       /// to the total number of matches across all pages.
       /// </summary>
       public override DataTable GetBelratorEmployeeTable(BelratorSelector model, ref int count, string DBName)
       {
           string sqlWhere = "";
           SqlParameter[] paras = new SqlParameter[3];
           paras[0] = new SqlParameter("@OrderBy", !string.IsNullOrWhiteSpace(model.OrderByField) ? model.OrderByField : "d_EmployeeID");
           // The trimmed text is wrapped in % and bound to both code and name, so one search
           // matches either column; "ab" becomes "%ab%".
           paras[1] = new SqlParameter("@SearchCode", !string.IsNullOrWhiteSpace(model.SearchText) ? "%" + model.SearchText.Trim() + "%" : "");
           paras[2] = new SqlParameter("@SearchName", !string.IsNullOrWhiteSpace(model.SearchText) ? "%" + model.SearchText.Trim() + "%" : "");
           sqlWhere = sqlWhere + " where (d_EmployeeID like @SearchCode or EmployeeName like @SearchName)";
           // A blank search drops the filter for "where 1=1", so the page query can still append
           // its " and ..." clause.
           if (string.IsNullOrWhiteSpace(model.SearchText))
           {
               sqlWhere = " where 1=1";
           }
           DbHelperSQL dbhelpsqlZp = new DbHelperSQL(ConfigHelper.GetConfigString("ConStringEncrypt"), DBName);

           // count comes from fetching the matching ids and counting the rows, using the same
           // filter as the page query but without paging.
           count = dbhelpsqlZp.Query("select d_EmployeeID from Pm_Employee" + sqlWhere, paras).Tables[0].Rows.Count;

           DbHelperSQL dbhelpsql = new DbHelperSQL(ConfigHelper.GetConfigString("ConStringEncrypt"), DBName);
           // Builds "select top PageSize" rows whose id is not among the first PageIndex matching
           // ids in id order; with PageSize 20 and PageIndex 40 this returns matches 41 to 60.
           string[] eid = new string[9];
           eid[0] = "select top ";
           eid[1] = model.PageSize.ToString();
           eid[2] = " * from Pm_Employee";
           eid[3] = sqlWhere;
           eid[4] = " and d_EmployeeID not in (select top ";
           eid[5] = model.PageIndex.ToString();
           eid[6] = " d_EmployeeID from Pm_Employee";
           // The filter appears twice, once on the outer query and once in the subquery, so the
           // skipped rows and the returned rows come from the same filtered set.
           eid[7] = sqlWhere;
           eid[8] = " order by d_EmployeeID) order by d_EmployeeID";
           return dbhelpsql.Query(string.Concat(eid), paras).Tables[0];
       }
       /// <summary>
       /// Same count-then-page scheme as the employee lookup, applied to Pm_Stock and keyed by
       /// d_StockID.
       /// </summary>
       public override DataTable GetBelratorStockTable(BelratorSelector model, ref int count, string DBName)
       {
           string sqlWhere = "";
           SqlParameter[] paras = new SqlParameter[3];
           paras[0] = new SqlParameter("@OrderBy", !string.IsNullOrWhiteSpace(model.OrderByField) ? model.OrderByField : "d_EmployeeID");
           paras[1] = new SqlParameter("@SearchCode", !string.IsNullOrWhiteSpace(model.SearchText) ? "%" + model.SearchText.Trim() + "%" : "");
           paras[2] = new SqlParameter("@SearchName", !string.IsNullOrWhiteSpace(model.SearchText) ? "%" + model.SearchText.Trim() + "%" : "");
           // Search text is matched against both d_StockID and StockName with the same %text%
           // pattern.
           sqlWhere = sqlWhere + " where (d_StockID like @SearchCode or StockName like @SearchName)";
           if (string.IsNullOrWhiteSpace(model.SearchText))
           {
               // With no search text every stock row qualifies, and count becomes the full table
               // size.
               sqlWhere = " where 1=1";
           }
           DbHelperSQL dbhelpsqlZp = new DbHelperSQL(ConfigHelper.GetConfigString("ConStringEncrypt"), DBName);

           count = dbhelpsqlZp.Query("select d_StockID from Pm_Stock" + sqlWhere, paras).Tables[0].Rows.Count;

           DbHelperSQL dbhelpsql = new DbHelperSQL(ConfigHelper.GetConfigString("ConStringEncrypt"), DBName);

           // The page holds at most PageSize stock rows, skipping the first PageIndex matching ids
           // in d_StockID order; a page past the end returns an empty table.
           string[] eid = new string[9];
           eid[0] = "select top ";
           eid[1] = model.PageSize.ToString();
           eid[2] = " * from Pm_Stock";
           eid[3] = sqlWhere;
           eid[4] = " and d_StockID not in (select top ";
           eid[5] = model.PageIndex.ToString();
           eid[6] = " d_StockID from Pm_Stock";
           eid[7] = sqlWhere;
           eid[8] = " order by d_StockID) order by d_StockID";
           return dbhelpsql.Query(string.Concat(eid), paras).Tables[0];
       }
    }
}
