/*
 * Builds report SQL from resource-string templates and runs it against the database named in the
 * request, through DtHelper.GetWebSQLHelper. Both methods follow one path. Filter clauses and a
 * date clause feed a base query formatted with the end date. That base is wrapped once with the
 * begin date for an opening figure, and once with the begin and end dates for the period rows. A
 * first query fills the ref totals from its first table, then a second query, passed through
 * ObjectTextFormatter.Format, returns the rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Model;
using System.IO;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        /// BillType is placed between two resource fragments as given. SupplierName is added
        /// through EscapeSqlLiteral only when its null-or-empty test, taken as 1 or 0, equals the
        /// looked-up constant.
        /// </summary>
        public override DataTable GetBTypeBrandYSArApTotalDetail(Model.JsonClass.BTypeBrandYSArApTotalDetail uPback, ref string beforeTotal, ref int count, int pageSize, int pageIndex)
        {
            DataTable table = new DataTable();
            string billTypeFilter = StringResources.GetString(5214382) + uPback.BillType + StringResources.GetString(18361);
            if ((string.IsNullOrEmpty(uPback.SupplierName) ? 1 : 0) == IntConstants.Get(313024))
            {
                billTypeFilter = billTypeFilter + StringResources.GetString(5214581) + EscapeSqlLiteral(uPback.SupplierName) + StringResources.GetString(18361);
            }
            // The same date clause fills two of the five template slots, so it appears twice in
            // the concatenated format string.
            string dateFilter = this.GetTableColumWhere(uPback.DBName, StringResources.GetString(25367), StringResources.GetString(5197040), StringResources.GetString(5197051), StringResources.GetString(5197051));

            string[] parts = new string[IntConstants.Get(313028)];
            parts[IntConstants.Get(313032)] = StringResources.GetString(5225313);
            parts[IntConstants.Get(313036)] = dateFilter;
            parts[IntConstants.Get(313040)] = StringResources.GetString(7457778);
            parts[IntConstants.Get(313044)] = dateFilter;
            parts[IntConstants.Get(313048)] = StringResources.GetString(7462924);

            // The concatenated template takes EndDate as {0} and the bill-type filter as {1}.
            // Because dateFilter becomes part of the format string, any brace inside it is read as
            // a format item and can make string.Format throw.
            string baseSql = string.Format(string.Concat(parts), uPback.EndDate, billTypeFilter);
            string beforeSql = string.Format(StringResources.GetString(5234425), baseSql, uPback.BeginDate);
            string detailSql = string.Format(StringResources.GetString(5235007), baseSql, uPback.BeginDate, uPback.EndDate);
            string pagedSql = string.Format(StringResources.GetString(7464048), detailSql);

            table = DtHelper.GetWebSQLHelper(uPback.DBName).Query(beforeSql).Tables[IntConstants.Get(313052)];
            // beforeTotal is one cell chosen by constant row and column indexes. Convert.ToString
            // turns a DBNull there into an empty string, and a result with no rows throws before
            // the listing query runs.
            beforeTotal = Convert.ToString(table.Rows[IntConstants.Get(313056)][IntConstants.Get(313060)]);

            Dictionary<string, object> paging = new Dictionary<string, object>();
            paging.Add(StringResources.GetString(28677), (object)(IntConstants.Get(313064) != 0));
            paging.Add(StringResources.GetString(28702), (object)pageIndex);
            paging.Add(StringResources.GetString(28723), (object)pageSize);

            return DtHelper.GetWebSQLHelper(uPback.DBName).Query(ObjectTextFormatter.Format(pagedSql)).Tables[IntConstants.Get(313068)];
        }

        public override DataTable GetBTypeBrandArApSumTotal(Model.JsonClass.BTypeBrandYSArApSumTotal uPback, ref string sumBeforeTotal, ref string sumAddTotal, ref string sumReduceTotal, ref string sumTotal, ref int count, int pageSize, int pageIndex)
        {
            // Both access clauses come from GetLimitTable for the same user code with different
            // resource arguments. accountFilterToEnd goes into the base query as {2};
            // accountFilter is used only by the listing query, not by the totals query.
            string accountFilter = this.GetLimitTable(uPback.DBName, StringResources.GetString(4292325), StringResources.GetString(4902009), uPback.UserCode);
            string accountFilterToEnd = this.GetLimitTable(uPback.DBName, StringResources.GetString(4292325), StringResources.GetString(5275089), uPback.UserCode);
            string makeFilter = string.Empty;
            if ((string.IsNullOrEmpty(uPback.BTypeFilter) ? 1 : 0) == IntConstants.Get(313072))
            {
                makeFilter = makeFilter + StringResources.GetString(5274991) + EscapeSqlLiteral(uPback.BTypeFilter) + StringResources.GetString(18361);
            }
            string immFilter = string.Empty;
            if (uPback.BType == StringResources.GetString(22588))
            {
                immFilter = StringResources.GetString(5275036);
            }
            string dateFilter = this.GetTableColumWhere(uPback.DBName, StringResources.GetString(25367), StringResources.GetString(5197040), StringResources.GetString(5197051), StringResources.GetString(5197051));
            // Here the date clause appears once, between two templates. The result takes EndDate,
            // the escaped BTypeFilter clause and the end-limited access clause as {0} to {2}.
            string baseSql = string.Format(StringResources.GetString(7466300) + dateFilter + StringResources.GetString(7467152), uPback.EndDate, makeFilter, accountFilterToEnd);
            string groupedSql = string.Format(StringResources.GetString(5302128), baseSql, uPback.BeginDate);
            string detailSql = string.Format(StringResources.GetString(5303060), baseSql, uPback.BeginDate, uPback.EndDate);
            string unionSql = string.Format(StringResources.GetString(7493212), groupedSql, detailSql);

            int pageLimit = IntConstants.Get(313076);
            if (string.IsNullOrEmpty(uPback.BillCategory))
            {
                // An empty BillCategory is replaced by a resource default on the request object
                // itself, so the caller sees the changed value after the call.
                uPback.BillCategory = StringResources.GetString(151408);
            }
            if (uPback.BillCategory == StringResources.GetString(151408))
            {
                pageLimit = IntConstants.Get(313080);
            }
            else
            {
                // For a non-default category the limit grows with its length: a six-character
                // BillCategory gives 6 plus IntConstants.Get(313084).
                pageLimit = uPback.BillCategory.Length + IntConstants.Get(313084);
            }

            string pageFormat = StringResources.GetString(7494398);
            object[] pageArgs = new object[IntConstants.Get(313088)];
            pageArgs[IntConstants.Get(313092)] = unionSql;
            pageArgs[IntConstants.Get(313096)] = (object)pageLimit;
            pageArgs[IntConstants.Get(313100)] = uPback.BillCategory;
            pageArgs[IntConstants.Get(313104)] = immFilter;
            pageArgs[IntConstants.Get(313108)] = accountFilter;
            string pageSql = string.Format(pageFormat, pageArgs);

            string sumFormat = StringResources.GetString(7496340);
            object[] sumArgs = new object[IntConstants.Get(313112)];
            sumArgs[IntConstants.Get(313116)] = unionSql;
            sumArgs[IntConstants.Get(313120)] = (object)pageLimit;
            sumArgs[IntConstants.Get(313124)] = uPback.BillCategory;
            sumArgs[IntConstants.Get(313128)] = immFilter;
            string sumSql = string.Format(sumFormat, sumArgs);

            DataTable sumTable = new DataTable();
            sumTable = DtHelper.GetWebSQLHelper(uPback.DBName).Query(sumSql).Tables[IntConstants.Get(313132)];
            // Each total is read by column name from one row of the first table. A missing column
            // throws, and DBNull becomes an empty string.
            sumBeforeTotal = Convert.ToString(sumTable.Rows[IntConstants.Get(313136)][StringResources.GetString(5214284)]);
            sumAddTotal = Convert.ToString(sumTable.Rows[IntConstants.Get(313140)][StringResources.GetString(5214313)]);
            sumReduceTotal = Convert.ToString(sumTable.Rows[IntConstants.Get(313144)][StringResources.GetString(5214336)]);
            sumTotal = Convert.ToString(sumTable.Rows[IntConstants.Get(313148)][StringResources.GetString(5214365)]);

            Dictionary<string, object> paging = new Dictionary<string, object>();
            paging.Add(StringResources.GetString(28677), (object)(IntConstants.Get(313152) != 0));
            paging.Add(StringResources.GetString(28702), (object)pageIndex);
            paging.Add(StringResources.GetString(28723), (object)pageSize);

            // Rows come from a separate execution of pageSql after ObjectTextFormatter.Format, so
            // totals and rows are read in two round trips.
            return DtHelper.GetWebSQLHelper(uPback.DBName).Query(ObjectTextFormatter.Format(pageSql)).Tables[IntConstants.Get(313156)];
        }
    }
}
