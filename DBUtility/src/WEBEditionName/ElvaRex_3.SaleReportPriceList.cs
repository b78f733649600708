/*
 * Builds sales-detail, review-status and production-line queries from numbered StringResources
 * entries, splicing caller strings in through EscapeSql. Each query runs with the helper from
 * Holders.DtHelper.GetWebSQLHelper for the given database. GetSaleReportPriceList may first run a
 * preparatory statement, then reads a setting row that decides which paging template to use. It
 * fills that template with page size, page number and two filter strings, then counts matching
 * rows with a separate query.
 */
namespace DBUtility.WEBEditionName
{
    using System;
    using System.Data;
    using System.Text;
    using Holders;

    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 销售明细分页
        /// </summary>
        public override DataTable GetSaleReportPriceList(string stardate, string enddate, string userid, string btypeId, int pagesize, int page, ref int count, string DbName)
        {
            StringBuilder strRownum = new StringBuilder();
            string sql = StringResources.GetString(28622);

            StringBuilder otherWhere = new StringBuilder();
            otherWhere.Append(StringResources.GetString(889736));
            // sql now holds a scalar looked up with the otherWhere text and the IntConstants
            // value; the four-part statement below runs only when that scalar differs from one
            // particular resource string.
            sql = Holders.DtHelper.GetWebSQLHelper(DbName).GetSingleString(otherWhere.ToString(), IntConstants.Get(176500));

            if (sql != StringResources.GetString(22588))
            {
                strRownum = new StringBuilder();
                strRownum.Append(StringResources.GetString(889882));
                strRownum.Append(StringResources.GetString(889969));
                strRownum.Append(StringResources.GetString(890046));
                strRownum.Append(StringResources.GetString(890111));
                Holders.DtHelper.GetWebSQLHelper(DbName).ExecuteSql(strRownum.ToString());
            }
            // The first row of this lookup supplies the setting that picks the paging template.
            // With no rows, no filters are built, dt stays this empty result, and the count below
            // runs with no filter.
            string wsql = StringResources.GetString(890164);
            DataTable dt = Holders.DtHelper.GetWebSQLHelper(DbName).Query(wsql).Tables[0];
            string sqlWhere = string.Empty;
            string sqlWhere1 = string.Empty;
            string sqlWhere2 = string.Empty;
            //按日期
            if (dt.Rows.Count > 0)
            {
                sqlWhere = Convert.ToString(dt.Rows[0][StringResources.GetString(382916)]);
                // sqlWhere1 and sqlWhere2 receive the same date and business-type conditions; only
                // sqlWhere2 also carries the user condition.
                if (!string.IsNullOrEmpty(stardate))
                {
                    sqlWhere1 = StringResources.GetString(890326) + EscapeSql(stardate) + StringResources.GetString(18361);
                    sqlWhere2 = StringResources.GetString(890326) + EscapeSql(stardate) + StringResources.GetString(18361);
                }
                if (!string.IsNullOrEmpty(enddate))
                {
                    sqlWhere1 = sqlWhere1 + StringResources.GetString(890415) + EscapeSql(enddate) + StringResources.GetString(18361);
                    sqlWhere2 = sqlWhere2 + StringResources.GetString(890415) + EscapeSql(enddate) + StringResources.GetString(18361);
                }
                if (!string.IsNullOrEmpty(userid))
                {
                    sqlWhere2 = sqlWhere2 + StringResources.GetString(890504) + EscapeSql(userid) + StringResources.GetString(18361);
                }
                //按业务类型过滤
                if (!string.IsNullOrEmpty(btypeId))
                {
                    sqlWhere1 = sqlWhere1 + StringResources.GetString(890541) + EscapeSql(btypeId) + StringResources.GetString(18361);
                    sqlWhere2 = sqlWhere2 + StringResources.GetString(890541) + EscapeSql(btypeId) + StringResources.GetString(18361);
                }
                // When the setting equals the resource value, the first template takes pagesize,
                // page, sqlWhere1 and sqlWhere2 as {0} to {3}. Otherwise a second lookup supplies
                // strCd, which the other template takes as {2}, shifting the filters to {3} and
                // {4}.
                if (sqlWhere == StringResources.GetString(580546))
                {
                    sql = string.Format(StringResources.GetString(2582888), pagesize, page, sqlWhere1, sqlWhere2);
                }
                else
                {
                    sql = StringResources.GetString(899072);
                    dt = Holders.DtHelper.GetWebSQLHelper(DbName).Query(sql).Tables[0];
                    string strCd = string.Empty;
                    // If this second lookup returns no rows, sql is left as the lookup text
                    // itself, so the query below runs it again and returns its rows.
                    if (dt.Rows.Count > 0)
                    {
                        strCd = Convert.ToString(Holders.DtHelper.GetWebSQLHelper(DbName).GetSingle(StringResources.GetString(899236) + Convert.ToString(dt.Rows[0][StringResources.GetString(382916)]) + StringResources.GetString(18361)));
                        sql = string.Format(StringResources.GetString(2591594), pagesize, page, strCd, sqlWhere1, sqlWhere2);
                    }
                }
                dt = Holders.DtHelper.GetWebSQLHelper(DbName).Query(sql).Tables[0];
            }
            // count is the number of rows this filtered query returns, not a scalar count. It
            // always uses sqlWhere2, so the user filter applies to the count.
            wsql = StringResources.GetString(909005) + sqlWhere2;
            count = Holders.DtHelper.GetWebSQLHelper(DbName).Query(wsql).Tables[0].Rows.Count;
            return dt;
        }

        /// <summary>
        /// 判断单据是否已复核
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool IsCheckReport(string billid, string DbName)
        {
            // The result is true only when ExecuteSql reports a positive number, so the
            // statement's affected-row count decides whether the bill counts as reviewed.
            string wsql = StringResources.GetString(921998) + EscapeSql(billid) + StringResources.GetString(922097);
            return Holders.DtHelper.GetWebSQLHelper(DbName).ExecuteSql(wsql) > 0;
        }

        /// <summary>
        /// 按条件查询线体启动产品
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="line"></param>
        /// <param name="loginUser"></param>
        /// <param name="submitDate"></param>
        /// <returns></returns>
        public override DataTable GetLinesPtypeBySome(string DbName, string line, string loginUser, string submitDate)
        {
            StringBuilder tempsb = new StringBuilder();
            // A null or empty line selects a query filtered only by submitDate and loginUser. A
            // given line selects a longer query that splices in line twice and loginUser three
            // times.
            if (string.IsNullOrEmpty(line))
            {
                tempsb.Append(StringResources.GetString(922110));
                tempsb.Append(StringResources.GetString(922394));
                tempsb.Append(StringResources.GetString(922513));
                tempsb.Append(StringResources.GetString(922588));
                tempsb.Append(StringResources.GetString(922707));
                tempsb.Append(StringResources.GetString(922818) + EscapeSql(submitDate) + StringResources.GetString(28787));
                tempsb.Append(StringResources.GetString(923064) + EscapeSql(loginUser) + StringResources.GetString(28787));
                tempsb.Append(StringResources.GetString(923101));
            }
            else
            {
                tempsb.Clear();
                tempsb.Append(StringResources.GetString(2072607));
                tempsb.Append(StringResources.GetString(923410));
                tempsb.Append(StringResources.GetString(923570));
                tempsb.Append(StringResources.GetString(923736));
                tempsb.Append(StringResources.GetString(923851));
                tempsb.Append(StringResources.GetString(923930) + EscapeSql(line) + StringResources.GetString(924166) + EscapeSql(loginUser) + StringResources.GetString(924197) + EscapeSql(loginUser) + StringResources.GetString(924262));
                tempsb.Append(StringResources.GetString(924285));
                tempsb.Append(StringResources.GetString(924404));
                tempsb.Append(StringResources.GetString(924536) + EscapeSql(submitDate) + StringResources.GetString(924728) + EscapeSql(loginUser) + StringResources.GetString(2073061) + EscapeSql(line) + StringResources.GetString(30185));
                tempsb.Append(StringResources.GetString(2607942));
                tempsb.Append(StringResources.GetString(924935));
                tempsb.Append(StringResources.GetString(925121));
                tempsb.Append(StringResources.GetString(925311));
            }
            DataTable dt = Holders.DtHelper.GetWebSQLHelper(DbName).Query(tempsb.ToString()).Tables[0];
            return dt;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null comes back as null, which string concatenation then treats as
        /// empty.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
