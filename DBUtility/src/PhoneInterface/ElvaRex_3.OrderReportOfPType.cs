/*
 * Builds and runs a per-product-type order report from one main query that is used twice. Filter
 * text comes from the request's date range, role, list IDs and four product limits. The first run
 * uses a summary template and fills six total strings from its first row. The second run adds a
 * paging template and a sort clause, and returns one page of rows through the @PageIndex and
 * @PageSize parameters.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Model.JsonClass;
using System.Data;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {

        /// <summary>
        /// pageSize and pageIndex are passed by reference but only read here. The six Sum strings
        /// are always overwritten, starting from "0".
        /// </summary>
        public override DataTable GetOrderReportOfPType(GetOrderReportOfPTypeObject back, ref int pageSize, ref int pageIndex, ref string SumOrderQty, ref string SumReachQty, ref string SumUnQty, ref string SumOrderTotal, ref string SumReachTotal, ref string SumUnTotal)
        {
            string whereStr = string.Empty;
            // The date clause is added only when both dates are given. Single quotes are doubled
            // so each date stays inside its SQL literal; for example, a'b becomes a''b.
            if (!string.IsNullOrEmpty(back.BeginDate) && !string.IsNullOrEmpty(back.EndDate))
            {
                string[] format3 = new string[]
                {
                  whereStr,
                  StringResources.GetString(4884802),
                  back.BeginDate.Replace("'", "''"),
                  StringResources.GetString(160466),
                  back.EndDate.Replace("'", "''"),
                  StringResources.GetString(28787)
                };
                whereStr = string.Concat(format3);
            }
            // Role "0" adds one more fixed clause; any other role value adds none.
            if (back.StatisticsRole == "0")
            {
                whereStr += StringResources.GetString(4884859);
            }
            // The fragment GetMoreLikes builds from back.ListID is appended after the date and
            // role clauses.
            whereStr = whereStr + this.GetMoreLikes(StringResources.GetString(4884962), back.ListID);
            string whereStrProduct = "";
            string whereStrRecommendProduct = "";
            string OrderProductType = "";
            string ReachProductType = "";
            // Each of the four limit fragments comes from GetLimitTable for the same database and
            // back.PTypeID but a different table/column pair. They are joined unchanged into
            // productWhere.
            whereStrProduct = this.GetLimitTable(back.DBName, StringResources.GetString(4292325), StringResources.GetString(4884985), back.PTypeID);
            whereStrRecommendProduct = this.GetLimitTable(back.DBName, StringResources.GetString(4292183), StringResources.GetString(4885016), back.PTypeID);
            OrderProductType = this.GetLimitTable(back.DBName, StringResources.GetString(4292149), StringResources.GetString(4651889), back.PTypeID);
            ReachProductType = this.GetLimitTable(back.DBName, StringResources.GetString(4292255), StringResources.GetString(4739204), back.PTypeID);
            string productWhere = string.Concat(whereStrProduct, whereStrRecommendProduct, OrderProductType, ReachProductType);
            // This default sort is replaced only when Type matches one of two values and SortType
            // is "0" or the second sort code. Any other Type keeps the default.
            string downSortStr = StringResources.GetString(4890316);
            if (back.Type == StringResources.GetString(31161))
            {
                if (back.SortType == "0")
                {
                    downSortStr = StringResources.GetString(4890357);
                }
                if (back.SortType == StringResources.GetString(22588))
                {
                    downSortStr = StringResources.GetString(4890416);
                }
            }
            if (back.Type == StringResources.GetString(4738987))
            {
                if (back.SortType == "0")
                {
                    downSortStr = StringResources.GetString(4885232);
                }
                if (back.SortType == StringResources.GetString(22588))
                {
                    downSortStr = StringResources.GetString(4885287);
                }
            }
            // The five arguments fill placeholders 0 to 4 in order: user, worker and role with
            // quotes escaped, then productWhere and whereStr as built.
            string sqlFormat = StringResources.GetString(7320725);
            object[] sqlArgs = new object[]
            {
              EscapeSql(back.UserID),
              EscapeSql(back.WorkerID),
              EscapeSql(back.StatisticsRole),
              productWhere,
              whereStr
            };
            string sql = string.Format(sqlFormat, sqlArgs);
            // Formatting with no arguments only collapses doubled braces. sqlStr is then formatted
            // again with the main query and one more resource string.
            string sqlStr = string.Format(StringResources.GetString(4894399), new object[0]);
            string pageSql = string.Format(StringResources.GetString(4896123), new object[0]);
            sqlStr = string.Format(sqlStr, sql, StringResources.GetString(4890142));
            SumOrderQty = "0";
            SumReachQty = "0";
            SumUnQty = "0";
            SumOrderTotal = "0";
            SumReachTotal = "0";
            SumUnTotal = "0";
            DataTable dt = QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(back.DBName), sqlStr, new DataTable());
            // Only the first summary row is read. With no rows, every total stays "0".
            if (dt.Rows.Count > 0)
            {
                SumOrderQty = dt.Rows[0]["orderDPQty"].ToString();
                SumReachQty = dt.Rows[0]["ReachDPQty"].ToString();
                SumUnQty = dt.Rows[0]["unReachNum"].ToString();
                SumOrderTotal = dt.Rows[0]["OrderTotalMoney"].ToString();
                SumReachTotal = dt.Rows[0]["OrderPriceHSNum"].ToString();
                SumUnTotal = dt.Rows[0]["OrderPricePsQty"].ToString();
            }
            // The paging query is the paging template, then the same main query, a joining
            // resource string and the chosen sort clause.
            pageSql = string.Concat(pageSql, sql, StringResources.GetString(4890295), downSortStr);
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // @IsAsc is always passed as true. The page number and page size come straight from
            // the ref arguments.
            parameters.Add("@IsAsc", true);
            parameters.Add("@PageIndex", pageIndex);
            parameters.Add("@PageSize", pageSize);
            return DtHelper.GetWebSQLHelper(back.DBName).ExecuteSqlForDataTable(pageSql, new DataTable(), parameters);
        }

    }
}
