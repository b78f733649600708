/*
 * Builds and runs SQL Server queries for promotion and exchange-prize reports. Each query goes
 * through SqlServerDAL.GetDataSetCache with the caller's DBName, and each method returns the first
 * result table. GetPromoPtype loads discount rows and then, for each row, fetches a matching
 * import rule, rewrites that row's _ptypeids into a quoted list and fills its remark and
 * requirement columns. Both exchange-prize methods use the same view filter, optionally extended
 * for one use type; the paged version also counts rows and calls the dpCorpPage procedure.
 * EscapeLiteral and QuoteIdentifier double quote characters so caller values can be embedded in
 * SQL text.
 */
using static Model.Web_Query;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        public override DataTable GetPromoPtype(string billnumberid, string DBName)
        {
            // Loads discount rows for the current year and month with the fixed status literal and
            // limits. These rows are then edited in place and returned as the result.
            DataTable table = GetDiscountInfo(SqlServerDAL.GetDataSetCache(new Model.Web_Query.Query_DiscountSummary() 
            {
                RowStatus="审核",
                _ptypeids = null,
                _discount=150,
                _year = DateTime.Now.Year,
                _month =DateTime.Now.Month,
                _brand=null,
                _inv_dept=null,
                _inv_location=null,
                _category=null,
                _invsize = null,
                _classbigids = null,
                _classmids = null,
                _classsmids = null,
                _costprice=0,
                _gift=null,
                _tobetradeprice=0,
                BillTop=4000
            }, DBName));
            DataTable ptypeInfo = new DataTable();
            foreach (DataRow dr in table.Rows)
            {
                // Fetches at most one import rule (BillTop = 1), matching both the given bill and
                // this row's BillNumberID.
                DataTable dtc = GetPtypeForDiscount(SqlServerDAL.GetDataSetCache(new Model.Web_Query.Query_ImportRuleSummary() { RowStatus = "审核", _billnumberid = billnumberid, _promorule = dr["BillNumberID"].ToString(), BillTop = 1 }, DBName));
                string _ptypeids = "";
                // Turns the rule's comma-separated ids into a quoted SQL list: after ClearString,
                // "A,B" becomes 'A','B'. Only row j is read at each step of 300, and only the
                // final step omits the trailing comma. With one row, j=0 takes the first branch.
                // With no rule row, _ptypeids is written as empty.
                if(dtc.Rows.Count>0)
                    for (int j = 0; j < dtc.Rows.Count;j+=300 )
                    {
                        if(j+300>=dtc.Rows.Count)
                        {
                            string[] arrayIn1 = new string[3];
                            arrayIn1[0] = _ptypeids;
                            arrayIn1[1] = "'";
                            arrayIn1[2] = dtc.Rows[j]["_ptypeids"].ToString();
                            arrayIn1[2] = ClearString(arrayIn1[2]);
                            arrayIn1[2] = arrayIn1[2].Replace(",", "','");
                            arrayIn1[2] = arrayIn1[2] + "'";
                            _ptypeids = string.Concat(arrayIn1);
                        }
                        else
                        {
                            string[] arrayIn2 = new string[5];
                            arrayIn2[0] = _ptypeids;
                            arrayIn2[1] = "'";
                            arrayIn2[2] = dtc.Rows[j]["_ptypeids"].ToString();
                            arrayIn2[2] = ClearString(arrayIn2[2]);
                            arrayIn2[2] = arrayIn2[2].Replace(",", "','");
                            arrayIn2[3] = "'";
                            arrayIn2[4] = ",";
                            _ptypeids = string.Concat(arrayIn2);
                        }
                    }
                // Set before the remark and requirement calls, which read this same row.
                dr["_ptypeids"] = _ptypeids;
                dr["_promotionremark"] = this.GetPromotionremark(dr);
                dr["billrequire"] = GetBillRequire(dr);
            }
            return table;
        }
        public override DataTable GetExchangePrizeReportSummary(Query_SaleGiftExchangeGiveBackReport sgb, string DBName)
        {
            string yschange = "";
            // The trimmed comparison also accepts values with surrounding spaces, but the filter
            // below embeds the untrimmed value.
            if (sgb._typeofuse == "itemnumber017" || (sgb._typeofuse != null && sgb._typeofuse.Trim() == "itemnumber017"))
            {
                // The month is zero-padded, so 3 becomes "03", and the year-hyphen-month text is
                // compared with b.begindata.
                yschange = @"  and ( a.rowstatus='审核' and (b.rowstatus is null or (b.rowstatus='审核'and b.enddata>isnull(a.samewayconvertedthan,a.enddata)))) and a.operationcontent='" + EscapeLiteral(sgb._typeofuse) + "' and b.begindata<='" + EscapeLiteral(sgb._year) + "-" + EscapeLiteral(sgb._month>9?("" + sgb._month):("0" + sgb._month)) + "'";
            }
            return SqlServerDAL.GetDataSetCache(@"Select * from QP_BradenoMiniprogram.dbo.BradenoPromotionQueryView 
WHERE promotiontimetype  like  '时'  AND effectivetype  like  '积分'  AND dueorvoucher  like  'N1'  " + yschange, DBName).Tables[0];
        }
        public override DataTable GetExchangePrizeReport(Query_SaleGiftExchangeGiveBackReport sgb, int pageSize, int page, ref int count, string DBName)
        {
            string yschange = "";
            if (sgb._typeofuse == "itemnumber017" || (sgb._typeofuse != null && sgb._typeofuse.Trim() == "itemnumber017"))
            {
                yschange = @"  and ( a.rowstatus='审核' and (b.rowstatus is null or (b.rowstatus='审核'and b.enddata>isnull(a.samewayconvertedthan,a.enddata)))) and a.operationcontent='" + EscapeLiteral(sgb._typeofuse) + "' and b.begindata<='" + EscapeLiteral(sgb._year) + "-" + EscapeLiteral(sgb._month > 9 ? ("" + sgb._month) : ("0" + sgb._month)) + "'";
            }
            // Keeps a copy of the filter without the ORDER BY clause for the count query.
            string countFilter = yschange;
            // The order clause is added only for this one column literal. The second sort column
            // comes from _people, wrapped in brackets.
            if (sgb._priorityColumns == "权项编码")
            {
                yschange = yschange + " order by " + sgb._priorityColumns + "," + QuoteIdentifier(Convert.ToString(sgb._people));
            }
            // The total number of matching rows goes back through count for the caller's paging.
            count = Convert.ToInt32(SqlServerDAL.GetDataSetCache(
                              @"Select Count(*) as count from QP_BradenoMiniprogram.dbo.BradenoPromotionQueryView 
WHERE promotiontimetype  like  '时'  AND effectivetype  like  '积分'  AND dueorvoucher  like  'N1'  " + countFilter, DBName).Tables[0].Rows[0]["count"]);
            // The filter sits inside a quoted argument of dpCorpPage, so its single quotes are
            // doubled again; the fixed literals are already written doubled. Rows are paged by ID
            // with the given page size and page number.
            return SqlServerDAL.GetDataSetCache(@"exec dpCorpPage 
'*',
'QP_BradenoMiniprogram.dbo.BradenoPromotionQueryView 
WHERE promotiontimetype  like  ''时''  AND effectivetype  like  ''积分''  AND dueorvoucher  like  ''N1''  " + yschange.Replace("'", "''") + @"',
'ID'
," + pageSize + "," + page + ",''", DBName).Tables[0];
        }
        /// <summary>
        /// Doubles single quotes for use inside a SQL string literal; null becomes an empty string.
        /// </summary>
        private static string EscapeLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        /// <summary>
        /// Wraps a name in brackets and doubles any closing bracket; null gives [].
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }
        /// <summary>
        /// Returns all rows of the employee selection view.
        /// </summary>
        public override DataTable GetEmployeeSelect(string DBName)
        {
            return SqlServerDAL.GetDataSetCache("select * from QP_BradenoMiniprogram.dbo.cboEmployeeSelectView", DBName).Tables[0];
        }
    }
}
