/*
 * Builds and runs T-SQL over a caller-named movement table. The detail method lists one BType's
 * rows from a start date, and the summary method groups them by e05990. Both filter on BType plus
 * an optional branch and mode, add a permission fragment and extra item columns, and left-join the
 * item table. Each method runs a totals query first and fills its ref outputs from that query's
 * single row. It then runs the row query and returns that result's first table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Model;
using Model.JsonClass;
using System.Data.OleDb;

namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// 往来对账-明细
        /// </summary>
        public override DataTable GetBTypeBrandArApTotalDetail(BTypeBrandYSArApTotalDetail uPback, ref string beforeTotal, ref int count, int pageSize, int pageIndex)
        {
            DataTable dt = new DataTable();
            // BType goes in unquoted, so it must already be text that SQL reads as a literal
            // value, such as a number.
            string where = string.Format(@" e01686={0}{1}", uPback.BType, " ");

            // Optional filters are joined with AND. Embedded single quotes are doubled because
            // each value sits inside a quoted literal.
            if (!string.IsNullOrEmpty(uPback.fromBranch))
            {
                where = where + " and e01188='" + uPback.fromBranch.Replace("'", "''") + "'";
            }

            if (!string.IsNullOrEmpty(uPback.BTypeMode))
            {
                where = where + " and e01190='" + uPback.BTypeMode.Replace("'", "''") + "' ";
            }

            string sqlwhere = "";
            // The permission fragment is built for column e01686 on alias a and follows 'where
            // 1=1'. That gives it and the trailing ' and {1}' filter a term to attach to.
            sqlwhere = sqlwhere + GetDataPermission(uPback.CompanyCode, "e01686", "a", uPback.UserCode);

            // The column list from GetTwoDataSqlEx is spliced between 'itemid,' and FROM, so it
            // must be non-empty and end without a comma.
            string sqlexp = GetTwoDataSqlEx(uPback.CompanyCode, "22999", "corperation_obj", "item", "item");
            //条件
            string AtableSql = string.Format(@"SELECT a.C01298,a.C01300,a.C01302,a.BillDate,a.BillCode,a.BillTypeName,a.BqAdd,a.BqReduce,t.E01628 as itemCode,t.E01186 as itemid," + sqlexp + @" FROM {0} as a left join item t on a.C01298=t.E01186 where 1=1 " + sqlwhere + @" and {1} ", CheckArApTableName(uPback.OTableName), where);

            // A null BeginDate becomes an empty string. Quotes are doubled because the date sits
            // inside quoted literals in both queries below.
            string beginDate = (uPback.BeginDate ?? "").Replace("'", "''");
            // Sums C01302 over filtered rows dated before the start. isnull turns no rows into 0,
            // and the ungrouped aggregate always yields one row.
            string totalSql = string.Format(@"select isnull(sum(C01302),0) from ({0}) as a where BillDate<'{1}'", AtableSql, beginDate);

            // Each listed row carries BqYue, the C01298 party's C01302 total before the start
            // date. That total is read straight from the OTableName table rather than from
            // AtableSql, so the permission and BType filters do not narrow it. Only rows dated on
            // or after the start are listed, with b02165 taken from y_personinfo by C01300.
            string pageSql = String.Format(@"select
                                                             (select isnull(sum(C01302),0) from {2} as a2 where a2.C01298=a.C01298 and a2.BillDate<'{1}') as BqYue,
                                                             BillDate,BillCode,
                                                             BillTypeName,
                                                             isnull(b02165,'') as b02165,
                                                             isnull(a.C01300,'') as C01300,
                                                             itemCode,
                                                             BqAdd,
                                                             BqReduce
                                                            from (
                                                             {0}
                                                             ) as a
                                                             left join y_personinfo on a.C01300=B02160
                                                             where a.BillDate>='{1}'",

                                                             AtableSql, beginDate, uPback.OTableName);
            string strSql = string.Format(@"{0} order by BillDate", pageSql);

            // The totals query runs first; its one aggregate cell becomes beforeTotal as text.
            dt = new SqlHelper().GetDbHelper(uPback.CompanyCode).ExecuteDataSet(totalSql).Tables[0];

            beforeTotal = dt.Rows[0][0].ToString();

            Dictionary<string, object> ht = new Dictionary<string, object>();
            ht.Add("IsPage", true);
            ht.Add("PageIndex", pageIndex);
            ht.Add("PageSize", pageSize);

            return new SqlHelper().GetDbHelper(uPback.CompanyCode).ExecuteDataSet(strSql).Tables[0];
        }



        /// <summary>
        /// 往来对账汇总
        /// </summary>
        public override DataTable GetBTypeBrandArApTotal(BTypeBrandYSArApSumTotal uPback, ref string SumBeforeTotal, ref string SumAddTotal, ref string SumReduceTotal, ref string SumTotal, ref int count, int pageSize, int pageIndex)
        {
            string where = string.Format(@" e01686={0}{1}", uPback.BType, " ");

            if (!string.IsNullOrEmpty(uPback.fromBranch))
            {
                where = where + " and e01188='" + uPback.fromBranch.Replace("'", "''") + "'";
            }

            if (!string.IsNullOrEmpty(uPback.BTypeMode))
            {
                where = where + " and e01190='" + uPback.BTypeMode.Replace("'", "''") + "' ";
            }

            string sqlwhere = "";
            sqlwhere = sqlwhere + GetDataPermission(uPback.CompanyCode, "e01686", "a", uPback.UserCode);

            string sqlexp = GetTwoDataSqlEx(uPback.CompanyCode, "22999", "corperation_obj", "item", "item");
            //条件
            string AtableSql = string.Format(@"SELECT a.e05990,a.e01629 as ItemCode,a.C01302,a.BillDate,a.BqAdd,a.BqReduce," + sqlexp + @" FROM {0} as a left join item t on a.C01298=t.E01186 where 1=1 " + sqlwhere + @" and {1} ", CheckArApTableName(uPback.OTableName), where);

            string beginDate = (uPback.BeginDate ?? "").Replace("'", "''");
            string beforeSql = string.Format(@"select e05990,isnull(sum(C01302),0) as BqYue from ({0}) as b where BillDate<'{1}' group by e05990", AtableSql, beginDate);
            // Commas are stripped before the numeric(18,2) conversion, so '1,234.50' sums as
            // 1234.50.
            string periodSql = string.Format(@"select e05990,isnull(sum(CONVERT(numeric(18,2),replace(BqAdd,',',''))),0) as BqAdd,isnull(sum(CONVERT(numeric(18,2),replace(BqReduce,',',''))),0) as BqReduce from ({0}) as c where BillDate>='{1}' group by e05990", AtableSql, beginDate, uPback.OTableName);

            string CoNotNullSql = string.Empty;
            // Only for this Brand value are corperation_obj rows limited to Disable=0.
            if (uPback.Brand == "292949")
            {
                CoNotNullSql = " and corperation_obj.Disable=0 ";
            }

            // Parties are matched to both aggregates by e05989, and only those with an opening or
            // a period figure are kept. Balance is opening plus additions minus reductions with
            // missing sides as 0, e.g. 100 + 30 - 20 = 110.
            string listSql = String.Format(@"select
                                                      corperation_obj.e05989,
                                                      isnull(b.BqYue,0) as BqYue,
                                                      isnull(c.BqAdd,0) as BqAdd,
                                                      isnull(c.BqReduce,0) as BqReduce,
                                                      isnull(b.BqYue,0)+isnull(c.BqAdd,0)-isnull(c.BqReduce,0) as Balance
                                                        from corperation_obj
                                                        left join ({0}) b on b.e05990=corperation_obj.e05989
                                                        left join ({1}) c on c.e05990=corperation_obj.e05989
                                                        where (b.e05990 is not null or c.e05990 is not null) {2}",

                beforeSql, periodSql, CoNotNullSql);

            // The totals sum the same list's columns, so they match the returned rows; an empty
            // list gives 0 in each.
            string strSql = String.Format(@"select
                                                      isnull(sum(BqYue),0) as SumBeforeTotal,
                                                      isnull(sum(BqAdd),0) as SumAddTotal,
                                                      isnull(sum(BqReduce),0) as SumReduceTotal,
                                                      isnull(sum(Balance),0) as SumTotal
                                                        from (
                                                        {0}
                                                        ) as t",

                listSql);

            DataTable dt = new DataTable();
            dt = new SqlHelper().GetDbHelper(uPback.CompanyCode).ExecuteDataSet(strSql).Tables[0];
            SumBeforeTotal = dt.Rows[0]["SumBeforeTotal"].ToString();
            SumAddTotal = dt.Rows[0]["SumAddTotal"].ToString();
            SumReduceTotal = dt.Rows[0]["SumReduceTotal"].ToString();
            SumTotal = dt.Rows[0]["SumTotal"].ToString();

            Dictionary<string, object> ht = new Dictionary<string, object>();
            ht.Add("IsPage", true);
            ht.Add("PageIndex", pageIndex);
            ht.Add("PageSize", pageSize);

            // SET NOCOUNT ON stops row-count messages from being sent ahead of the list's result
            // set.
            listSql = "set nocount on; " + listSql;

            return new SqlHelper().GetDbHelper(uPback.CompanyCode).ExecuteDataSet(listSql).Tables[0];
        }

        /// <summary>
        /// Accepts only letters (any Unicode letter), digits, '_', '#', '.', '[' and ']'. So
        /// 'dbo.[ArAp_1]' passes, while a null, empty, spaced or quoted name throws
        /// ArgumentException. The name is returned unchanged for splicing into FROM.
        /// </summary>
        private static string CheckArApTableName(string name)
        {
            if (string.IsNullOrEmpty(name) || !name.All(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '#' || ch == '.' || ch == '[' || ch == ']'))
            {
                throw new ArgumentException("OTableName");
            }
            return name;
        }

    }
}
