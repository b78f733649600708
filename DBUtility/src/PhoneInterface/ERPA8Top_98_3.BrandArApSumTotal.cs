/*
 * Builds a paged brand summary by bill category. One base query, limited by user-rights filters
 * and brand columns, is wrapped into an opening-balance part and a period part. Their union is
 * both paged and summed. The four totals come back through ref parameters from the sum query's
 * first row, and the page rows are the return value.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Model;


namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override DataTable GetBTypeBrandArApSumTotal(Model.JsonClass.BTypeBrandYSArApSumTotal uPback, ref string sumBeforeTotal, ref string sumAddTotal, ref string sumReduceTotal, ref string sumTotal, ref int count, int pageSize, int pageIndex)
        {
            string wetherBillYear = string.Empty;
            // The category clause is added only for "YSArBill". This check runs before the
            // empty-category default below, so an empty BillCategory gets no category clause here.
            if (string.Equals(uPback.BillCategory, "YSArBill"))
            {
                wetherBillYear = string.Concat(Holders.StringResources.GetString(5238321), uPback.BillCategory, Holders.StringResources.GetString(160663));
            }
            wetherBillYear = string.Concat(wetherBillYear, DbHelpers.GetWetherBillYear(this, "dDate", uPback.EndDate));
            if (!string.IsNullOrEmpty(uPback.BTypeFilter))
            {
                wetherBillYear = string.Concat(wetherBillYear, Holders.StringResources.GetString(5274991), uPback.BTypeFilter.Replace("'", "''"), Holders.StringResources.GetString(18361));
            }
            string billNO = string.Empty;
            // billNO is empty whichever branch runs, so both the page query and the sum query
            // receive an empty string for it.
            if (string.Equals(uPback.BillNo, "--全部--"))
            {
                billNO = "";
            }

            string sWhereA = "", sWhereB = "";
            sWhereA = string.Concat(sWhereA, this.GetLimitTable(uPback.DBName, Holders.StringResources.GetString(4292367), Holders.StringResources.GetString(4504182), uPback.UserCode));
            sWhereB = string.Concat(sWhereB, this.GetLimitTable(uPback.DBName, Holders.StringResources.GetString(4292325), Holders.StringResources.GetString(5275089), uPback.UserCode));
            string brandSql = this.GetTableColumWhere(uPback.DBName, Holders.StringResources.GetString(25367), Holders.StringResources.GetString(5197040), Holders.StringResources.GetString(5197051), Holders.StringResources.GetString(5197051));

            string[] sqlParts = new string[5];
            sqlParts[0] = Holders.StringResources.GetString(5275108);
            sqlParts[1] = brandSql;
            sqlParts[2] = Holders.StringResources.GetString(5275962);
            sqlParts[3] = sWhereA;
            sqlParts[4] = Holders.StringResources.GetString(5301616);
            // Placeholders {0}, {1} and {2} in the joined text take EndDate, the year-and-filter
            // text, and the sWhereB rights filter.
            string strSql = string.Format(string.Concat(sqlParts), uPback.EndDate, wetherBillYear, sWhereB);

            // The base query is wrapped twice: once with BeginDate for the opening balance, and
            // once with both dates for the period. The two are then combined.
            string getBeginBalanceSql = string.Format(Holders.StringResources.GetString(5302128), strSql, uPback.BeginDate);
            string periodSql = string.Format(Holders.StringResources.GetString(5303060), strSql, uPback.BeginDate, uPback.EndDate);
            string unionSql = string.Format(Holders.StringResources.GetString(5304086), getBeginBalanceSql, periodSql);

            int rowStart = 0;
            if (string.IsNullOrEmpty(uPback.BillCategory))
            {
                uPback.BillCategory = "YSArBill";
            }
            if (string.Equals(uPback.BillCategory, "YSArBill"))
            {
                rowStart = Holders.IntConstants.Get(265292);
            }
            else
            {
                // The row offset depends on the category: a fixed constant for YSArBill, otherwise
                // the category length plus another constant. An 8-character category, for example,
                // gives 8 plus that constant.
                rowStart = uPback.BillCategory.Length + Holders.IntConstants.Get(265296);
            }

            object[] pageArgs = new object[5];
            pageArgs[0] = unionSql;
            pageArgs[1] = rowStart;
            pageArgs[2] = uPback.BillCategory.Replace("'", "''");
            pageArgs[3] = billNO;
            // Only the page query gets the rights filter, with one resource fragment swapped for
            // another. The sum query leaves it out.
            pageArgs[4] = sWhereB.Replace(Holders.StringResources.GetString(5275089), Holders.StringResources.GetString(4902009));
            string strSqlRentPage = string.Format(Holders.StringResources.GetString(5305272), pageArgs);

            object[] sumArgs = new object[4];
            sumArgs[0] = unionSql;
            sumArgs[1] = rowStart;
            sumArgs[2] = uPback.BillCategory.Replace("'", "''");
            sumArgs[3] = billNO;
            string sumSql = string.Format(Holders.StringResources.GetString(5307258), sumArgs);

            DataTable sumTable = new DataTable();
            sumTable = Holders.DtHelper.GetWebSQLHelper(uPback.DBName).Query(sumSql).Tables[0];
            // The sum query must return at least one row, since each total is read from Rows[0].
            sumBeforeTotal = sumTable.Rows[0][Holders.StringResources.GetString(5214284)].ToString();
            sumAddTotal = sumTable.Rows[0][Holders.StringResources.GetString(5214313)].ToString();
            sumReduceTotal = sumTable.Rows[0][Holders.StringResources.GetString(5214336)].ToString();
            sumTotal = sumTable.Rows[0][Holders.StringResources.GetString(5214365)].ToString();
            return Holders.DtHelper.GetWebSQLHelper(uPback.DBName).Query(strSqlRentPage).Tables[0];
        }
    }
}
