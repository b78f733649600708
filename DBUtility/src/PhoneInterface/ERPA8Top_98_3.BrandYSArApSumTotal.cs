/*
 * Assembles a paged summary query from StringResources fragments, filtered by brand, an optional
 * BType filter and per-user limit conditions. The sum query runs first and fills the four ref
 * totals. The paged query then runs through ExecuteSqlForDataTable together with that sum table
 * and a paging dictionary.
 */
using Holders;
using Model;
using Model.JsonClass;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {

        #region 获取销售单对应系统往来对账汇总
        /// <summary>
        /// 获取销售单对应系统往来对账汇总
        /// </summary>
        /// <param name="uPback"></param>
        /// <param name="sumBeforeTotal"></param>
        /// <param name="sumAddTotal"></param>
        /// <param name="sumReduceTotal"></param>
        /// <param name="sumTotal"></param>
        /// <returns></returns>
        public override DataTable GetBTypeBrandYSArApSumTotal(BTypeBrandYSArApSumTotal uPback, ref string sumBeforeTotal, ref string sumAddTotal, ref string sumReduceTotal, ref string sumTotal, ref int count, int pageSize, int pageIndex)
        {
            string brandCondition = string.Empty;
            // The brand condition starts with what GetMoreLikes returns for Brand.
            brandCondition = brandCondition + this.GetMoreLikes(StringResources.GetString(4550265), uPback.Brand);
            // The flag is 1 for an empty BTypeFilter and 0 otherwise; the fragment is added only
            // when the flag equals the constant, with the value passed through EscapeSqlLiteral.
            if ((string.IsNullOrEmpty(uPback.BTypeFilter) ? 1 : 0) == IntConstants.Get(264880))
            {
                brandCondition = brandCondition + StringResources.GetString(5196905) + EscapeSqlLiteral(uPback.BTypeFilter) + StringResources.GetString(18361);
            }

            string statusCondition = string.Empty;
            // statusCondition stays empty unless BType equals this resource string.
            if (uPback.BType == StringResources.GetString(22588))
            {
                statusCondition = StringResources.GetString(5196958);
            }

            string outerDateCondition = "";
            string innerDateCondition = "";
            // The outer limit fragment goes into the template twice. The inner one is a format
            // argument here and, rewritten, a paging argument later.
            outerDateCondition = outerDateCondition + this.GetLimitTable(uPback.DBName, StringResources.GetString(4292367), StringResources.GetString(5197015), uPback.UserCode);
            innerDateCondition = innerDateCondition + this.GetLimitTable(uPback.DBName, StringResources.GetString(4292325), StringResources.GetString(5002583), uPback.UserCode);

            string dateField = this.GetTableColumWhere(uPback.DBName, StringResources.GetString(25367), StringResources.GetString(5197040), StringResources.GetString(5197051), StringResources.GetString(5197051));

            string[] sqlParts = new string[]
            {
                StringResources.GetString(5197078),
                dateField,
                StringResources.GetString(5200940),
                outerDateCondition,
                StringResources.GetString(5201806),
                dateField,
                StringResources.GetString(5206294),
                outerDateCondition,
                StringResources.GetString(5207140)
            };

            // The concatenated parts act as a composite format string: {0} takes EndDate, {1} the
            // inner limit condition and {2} the brand condition. dateField and outerDateCondition
            // must therefore hold no unescaped braces.
            string sqlArap = string.Format(string.Concat(sqlParts), uPback.EndDate, innerDateCondition, brandCondition);
            // groupSql gets BeginDate, detailSql gets both dates, and sqlView wraps the two.
            string groupSql = string.Format(StringResources.GetString(5207634), sqlArap, uPback.BeginDate);
            string detailSql = string.Format(StringResources.GetString(5208574), sqlArap, uPback.BeginDate, uPback.EndDate);
            string sqlView = string.Format(StringResources.GetString(5209616), groupSql, detailSql);

            int pageStart = IntConstants.Get(264924);
            // An empty BillCategory is replaced on the caller's object with a default, so the
            // default branch below applies.
            if (string.IsNullOrEmpty(uPback.BillCategory))
            {
                uPback.BillCategory = StringResources.GetString(151408);
            }
            if (uPback.BillCategory == StringResources.GetString(151408))
            {
                pageStart = IntConstants.Get(264928);
            }
            else
            {
                // Otherwise a 4-character category gives pageStart = 4 plus this constant.
                pageStart = uPback.BillCategory.Length + IntConstants.Get(264932);
            }

            string sqlPageTmp = StringResources.GetString(5210882);
            // The paged template gets sqlView, pageStart, the category, statusCondition and the
            // inner limit condition with one resource substring replaced by another.
            object[] pageArgs = new object[]
            {
                sqlView,
                pageStart,
                uPback.BillCategory,
                statusCondition,
                innerDateCondition.Replace(StringResources.GetString(5002583), StringResources.GetString(4902009))
            };
            string retSql = string.Format(sqlPageTmp, pageArgs);

            string sumSqlTmp = StringResources.GetString(5212660);
            // The sum template takes the same first four arguments but no limit condition.
            object[] sumArgs = new object[]
            {
                sqlView,
                pageStart,
                uPback.BillCategory,
                statusCondition
            };
            string sumSql = string.Format(sumSqlTmp, sumArgs);

            DataTable dt_sumTotal = new DataTable();
            // The sum query runs first because its table is handed to ExecuteSqlForDataTable
            // below.
            dt_sumTotal = DtHelper.GetWebSQLHelper(uPback.DBName).Query(sumSql).Tables[IntConstants.Get(264980)];

            // Convert.ToString maps a DBNull total to an empty string instead of throwing.
            sumBeforeTotal = Convert.ToString(dt_sumTotal.Rows[IntConstants.Get(264984)][StringResources.GetString(5214284)]);
            sumAddTotal = Convert.ToString(dt_sumTotal.Rows[IntConstants.Get(264988)][StringResources.GetString(5214313)]);
            sumReduceTotal = Convert.ToString(dt_sumTotal.Rows[IntConstants.Get(264992)][StringResources.GetString(5214336)]);
            sumTotal = Convert.ToString(dt_sumTotal.Rows[IntConstants.Get(264996)][StringResources.GetString(5214365)]);

            Dictionary<string, object> dict = new Dictionary<string, object>();
            // The paging flag is true when this constant is non-zero.
            dict.Add(StringResources.GetString(28677), IntConstants.Get(265000) != 0);
            dict.Add(StringResources.GetString(28702), pageIndex);
            dict.Add(StringResources.GetString(28723), pageSize);

            return DtHelper.GetWebSQLHelper(uPback.DBName).ExecuteSqlForDataTable(retSql, dt_sumTotal, dict);
        }
        #endregion
    }
}
