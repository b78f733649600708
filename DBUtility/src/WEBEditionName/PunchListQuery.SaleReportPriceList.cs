/*
 * Builds a paged report query and a single-bill check, taking all SQL text from StringResources
 * and all indexes and comparison values from IntConstants. GetSaleReportPriceList first runs an
 * optional setup statement, then reads a mode row. It builds two filter strings from its
 * arguments, fills one of two query templates, and runs a separate count query on the wider
 * filter. IsCheckReport runs one statement and turns its result into a bool. Both methods pass
 * every caller value through EscapeSqlValue before splicing it into SQL.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using Holders;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// QP版
    /// </summary>
    public partial class PunchListQuery : BaseWEBEditionName
    {
        #region 销售统计相关接口

        #region 获取销售报表列表

        /// <summary>
        /// 获取销售报表列表
        /// </summary>
        /// <param name="stardate">开始日期</param>
        /// <param name="enddate">结束日期</param>
        /// <param name="userid">经手人</param>
        /// <param name="btypeId">供应商Id</param>
        /// <param name="pagesize">每页大小</param>
        /// <param name="page">当前页</param>
        /// <param name="count">out返回总数</param>
        /// <param name="DbName">DbName</param>
        /// <returns>销售报表</returns> 
        public override DataTable GetSaleReportPriceList(string stardate, string enddate, string userid, string btypeId, int pagesize, int page, ref int count, string DbName)
        {
            StringBuilder condition = new StringBuilder();

            string driverId = StringResources.GetString(28622);

            StringBuilder cond1 = new StringBuilder();
            cond1.Append(StringResources.GetString(889736));
            // Overwrites the default driverId with a single value read from the database. The
            // setup statement below runs only when that value differs from the compared resource
            // string.
            driverId = DtHelper.GetWebSQLHelper(DbName).GetSingleString(cond1.ToString(), IntConstants.Get(245980));

            if (driverId != StringResources.GetString(22588))
            {
                condition = new StringBuilder();
                condition.Append(StringResources.GetString(889882));
                condition.Append(StringResources.GetString(889969));
                condition.Append(StringResources.GetString(890046));
                condition.Append(StringResources.GetString(890111));

                // The four resource fragments are joined with no separator and run as one
                // statement before any report query is read.
                DtHelper.GetWebSQLHelper(DbName).ExecuteSql(condition.ToString());
            }

            string sSql = StringResources.GetString(890164);
            // This table is reused: it first gives the mode row, and is later replaced by the
            // report result.
            DataTable dt = DtHelper.GetWebSQLHelper(DbName).Query(sSql).Tables[IntConstants.Get(245984)];

            string strMode = string.Empty;
            string strDateWhere = string.Empty;
            string strWhere = string.Empty;

            // When the row test fails, no filters are built, the unfiltered mode table is
            // returned, and the count query below runs with an empty strWhere.
            if (dt.Rows.Count > IntConstants.Get(245988))
            {
                strMode = dt.Rows[IntConstants.Get(245992)][StringResources.GetString(382916)].ToString();

                // Each of the four arguments is tested by turning its null-or-empty state into 1
                // or 0 and comparing that with a constant.
                if ((string.IsNullOrEmpty(stardate) ? 1 : 0) == IntConstants.Get(245996))
                {
                    // strDateWhere gets the start, end and btypeId clauses but never the userid
                    // clause. strWhere gets all four, so the two templates can apply different
                    // filters.
                    strDateWhere = string.Concat(StringResources.GetString(890326), EscapeSqlValue(stardate), StringResources.GetString(18361));
                    strWhere = string.Concat(StringResources.GetString(890326), EscapeSqlValue(stardate), StringResources.GetString(18361));
                }
                if ((string.IsNullOrEmpty(enddate) ? 1 : 0) == IntConstants.Get(246000))
                {
                    strDateWhere = string.Concat(strDateWhere, StringResources.GetString(890415), EscapeSqlValue(enddate), StringResources.GetString(18361));
                    strWhere = string.Concat(strWhere, StringResources.GetString(890415), EscapeSqlValue(enddate), StringResources.GetString(18361));
                }
                if ((string.IsNullOrEmpty(userid) ? 1 : 0) == IntConstants.Get(246004))
                {
                    strWhere = string.Concat(strWhere, StringResources.GetString(890504), EscapeSqlValue(userid), StringResources.GetString(18361));
                }
                if ((string.IsNullOrEmpty(btypeId) ? 1 : 0) == IntConstants.Get(246008))
                {
                    strDateWhere = string.Concat(strDateWhere, StringResources.GetString(890541), EscapeSqlValue(btypeId), StringResources.GetString(18361));
                    strWhere = string.Concat(strWhere, StringResources.GetString(890541), EscapeSqlValue(btypeId), StringResources.GetString(18361));
                }

                // The mode string read from the first row picks the template. The first template
                // takes four arguments: pagesize, page and the two filters.
                if (strMode == StringResources.GetString(580546))
                {
                    string strFormat = StringResources.GetString(4074862);
                    object[] args = new object[IntConstants.Get(246012)];
                    args[IntConstants.Get(246016)] = pagesize;
                    args[IntConstants.Get(246020)] = page;
                    args[IntConstants.Get(246024)] = strDateWhere;
                    args[IntConstants.Get(246028)] = strWhere;
                    sSql = string.Format(strFormat, args);
                }
                else
                {
                    // In the other mode a second lookup supplies the value that fills the db slot
                    // of a five-argument template.
                    sSql = StringResources.GetString(899072);
                    dt = DtHelper.GetWebSQLHelper(DbName).Query(sSql).Tables[IntConstants.Get(246032)];

                    string db = string.Empty;
                    if (dt.Rows.Count > IntConstants.Get(246036))
                    {
                        DbHelperSQL dbhs = DtHelper.GetWebSQLHelper(DbName);
                        string strDbSql = StringResources.GetString(899236);
                        object objValue = dt.Rows[IntConstants.Get(246040)][StringResources.GetString(382916)];
                        // A null column value stays null here. EscapeSqlValue returns it
                        // unchanged, and string.Concat treats it as empty.
                        string strValue = (objValue == null) ? null : objValue.ToString();
                        // ToString on the GetSingle result throws if the lookup returns null.
                        db = dbhs.GetSingle(string.Concat(strDbSql, EscapeSqlValue(strValue), StringResources.GetString(18361))).ToString();

                        string strFormat = StringResources.GetString(4083194);
                        object[] args = new object[IntConstants.Get(246044)];
                        args[IntConstants.Get(246048)] = pagesize;
                        args[IntConstants.Get(246052)] = page;
                        args[IntConstants.Get(246056)] = db;
                        args[IntConstants.Get(246060)] = strDateWhere;
                        args[IntConstants.Get(246064)] = strWhere;
                        sSql = string.Format(strFormat, args);
                    }
                }

                // Runs whichever SQL sSql now holds and keeps one of its tables as the returned
                // result.
                dt = DtHelper.GetWebSQLHelper(DbName).Query(sSql).Tables[IntConstants.Get(246068)];
            }

            string strCountSql = string.Concat(StringResources.GetString(909005), strWhere);
            DataTable dtCount = DtHelper.GetWebSQLHelper(DbName).Query(strCountSql).Tables[IntConstants.Get(246072)];
            // count is the number of rows the count query returns, not a value read from a cell.
            count = dtCount.Rows.Count;

            return dt;
        }
        #endregion
        #endregion

        #region 撤销销售单相关接口

        /// <summary>
        /// 销售单是否已检查
        /// </summary>
        /// <param name="billid">单号</param>
        /// <param name="DbName">DbName</param>
        /// <returns>布尔型结果</returns>
        public override bool IsCheckReport(string billid, string DbName)
        {
            // The bill id is quote-doubled and placed between two resource strings.
            string strSql = string.Concat(StringResources.GetString(921998), EscapeSqlValue(billid), StringResources.GetString(922097));
            // The value from ExecuteSql is compared with a constant and mapped to one of two
            // constants. The method returns true only when the mapped constant is non-zero.
            return (DtHelper.GetWebSQLHelper(DbName).ExecuteSql(strSql) > IntConstants.Get(246132)
                ? IntConstants.Get(246140) : IntConstants.Get(246136)) != 0;
        }
        #endregion

        private static string EscapeSqlValue(string value)
        {
            // Doubling each single quote keeps the value inside its SQL string literal, so O'x
            // becomes O''x. A null value stays null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
