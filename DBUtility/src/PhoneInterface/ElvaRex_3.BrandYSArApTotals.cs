/*
 * Holds a login check and two report methods that build SQL from resource-string templates and run
 * it on the database named in the request. Both report methods insert the GetTableColumWhere date
 * clause twice into a five-slot template. From that same base text they build a begin-date query,
 * a begin-to-end query, and a totals query whose first row fills four ref strings.
 * GetBTypeBrandYSArApSumTotal hands its listing SQL, the totals table and a paging dictionary to
 * ExecuteSqlForDataTable. GetBTypeBrandYSArApTotal runs its inner combined query directly through
 * Query after ObjectTextFormatter.Format.
 */
using System.Collections.Generic;
using System.Data;
using Holders;
using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 手机端接口 ERP3 系列
    /// </summary>
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        /// The result depends only on IntConstants.Get(312856) being non-zero. mode is never read,
        /// so every caller gets the same answer.
        /// </summary>
        public override bool IsLoginUser(Model.JsonClass.RootObject mode)
        {
            return IntConstants.Get(312856) != 0;
        }

        /// <summary>
        /// 获得往来 往来品牌应收应付汇总
        /// </summary>
        /// <param name="uPback">查询条件</param>
        /// <param name="sumBeforeTotal">合计汇总-期初金额</param>
        /// <param name="sumAddTotal">合计汇总-本期金额</param>
        /// <param name="sumReduceTotal">合计汇总-核销金额</param>
        /// <param name="sumTotal">合计汇总-上月余额</param>
        /// <param name="count">返回记录总数</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="pageIndex">当前页数</param>
        /// <returns></returns>
        public override DataTable GetBTypeBrandYSArApSumTotal(Model.JsonClass.BTypeBrandYSArApSumTotal uPback
             , ref string sumBeforeTotal, ref string sumAddTotal
             , ref string sumReduceTotal, ref string sumTotal
             , ref int count, int pageSize, int pageIndex)
        {
            //-----------拼接sql语句--------------
            string strSqlPartOne = this.GetLimitTable(uPback.DBName, StringResources.GetString(4292325), StringResources.GetString(4902009), uPback.UserCode);
            // strSqlPartTwo limits the base query as {1}. strSqlPartOne, built for the same user
            // code with a different resource argument, is used only as the fifth argument of the
            // totals query.
            string strSqlPartTwo = this.GetLimitTable(uPback.DBName, StringResources.GetString(4292325), StringResources.GetString(5002583), uPback.UserCode);
            string strAr = string.Empty;
            if ((string.IsNullOrEmpty(uPback.BTypeFilter) ? 1 : 0) == IntConstants.Get(312860))
            {
                // The clause is added only when the null-or-empty test, as 1 or 0, equals the
                // constant. The value passes through EscapeSql before it is placed between the two
                // resource fragments.
                strAr = strAr + StringResources.GetString(5196905) + EscapeSql(uPback.BTypeFilter) + StringResources.GetString(18361);
            }
            string strWhereTypeOrder = string.Empty;
            if (uPback.BType == StringResources.GetString(22588))
            {
                // strWhereTypeOrder stays empty unless BType equals the resource value, and it
                // goes into both the listing and the totals query.
                strWhereTypeOrder = StringResources.GetString(7441397);
            }
            string strCompanyWhere = this.GetTableColumWhere(uPback.DBName, StringResources.GetString(25367), StringResources.GetString(5197040), StringResources.GetString(5197051), StringResources.GetString(5197051));
            string[] _value = new string[IntConstants.Get(312864)];
            _value[IntConstants.Get(312868)] = StringResources.GetString(5197078);
            _value[IntConstants.Get(312872)] = strCompanyWhere;
            _value[IntConstants.Get(312876)] = StringResources.GetString(7441456);
            _value[IntConstants.Get(312880)] = strCompanyWhere;
            _value[IntConstants.Get(312884)] = StringResources.GetString(7446708);
            // The five-slot template takes EndDate as {0}, the access clause as {1} and the
            // BTypeFilter clause as {2}. The date clause is concatenated into the format string,
            // so braces in it would be parsed as format items.
            string time = string.Format(string.Concat(_value), uPback.EndDate, strSqlPartTwo, strAr);
            string ue = string.Format(StringResources.GetString(5207634), time, uPback.BeginDate);
            string ov = string.Format(StringResources.GetString(5208574), time, uPback.BeginDate, uPback.EndDate);
            // ue applies the base to the begin date and ov to the begin-to-end range. querySql
            // combines both and is the inner text of both final statements.
            string querySql = string.Format(StringResources.GetString(5209616), ue, ov);
            // intPageIndex is not the pageIndex parameter: it is derived from BillCategory and
            // passed as the second template argument.
            int intPageIndex = IntConstants.Get(312888);
            if (string.IsNullOrEmpty(uPback.BillCategory))
            {
                uPback.BillCategory = StringResources.GetString(151408);
            }
            if (uPback.BillCategory == StringResources.GetString(151408))
            {
                intPageIndex = IntConstants.Get(312892);
            }
            else
            {
                // A non-default category adds its length to a constant. For example, a
                // four-character BillCategory writes back nothing new but yields 4 plus
                // IntConstants.Get(312896).
                intPageIndex = uPback.BillCategory.Length + IntConstants.Get(312896);
            }

            string strListFormat = StringResources.GetString(7447944);
            object[] listArgs = new object[IntConstants.Get(312900)];
            listArgs[IntConstants.Get(312904)] = querySql;
            listArgs[IntConstants.Get(312908)] = intPageIndex;
            listArgs[IntConstants.Get(312912)] = uPback.BillCategory;
            listArgs[IntConstants.Get(312916)] = strWhereTypeOrder;
            string createErpProductDate = string.Format(strListFormat, listArgs);

            string strTotalFormat = StringResources.GetString(7449656);
            object[] totalArgs = new object[IntConstants.Get(312920)];
            totalArgs[IntConstants.Get(312924)] = querySql;
            totalArgs[IntConstants.Get(312928)] = intPageIndex;
            totalArgs[IntConstants.Get(312932)] = uPback.BillCategory;
            totalArgs[IntConstants.Get(312936)] = strWhereTypeOrder;
            totalArgs[IntConstants.Get(312940)] = strSqlPartOne;
            // Only the totals statement gets strSqlPartOne, as its fifth argument; the listing
            // statement shares just the first four arguments.
            string totalSql = string.Format(strTotalFormat, totalArgs);

            DataTable dtTotal = new DataTable();
            dtTotal = DtHelper.GetWebSQLHelper(uPback.DBName).Query(totalSql).Tables[IntConstants.Get(312944)];
            // The four totals are read by column name from one row of the first table.
            // Convert.ToString returns an empty string for DBNull, and an empty table throws
            // before any rows are fetched.
            sumBeforeTotal = Convert.ToString(dtTotal.Rows[IntConstants.Get(312948)][StringResources.GetString(5214284)]);
            sumAddTotal = Convert.ToString(dtTotal.Rows[IntConstants.Get(312952)][StringResources.GetString(5214313)]);
            sumReduceTotal = Convert.ToString(dtTotal.Rows[IntConstants.Get(312956)][StringResources.GetString(5214336)]);
            sumTotal = Convert.ToString(dtTotal.Rows[IntConstants.Get(312960)][StringResources.GetString(5214365)]);

            Dictionary<string, object> dicParam = new Dictionary<string, object>();
            dicParam.Add(StringResources.GetString(28677), IntConstants.Get(312964) != 0);
            dicParam.Add(StringResources.GetString(28702), pageIndex);
            dicParam.Add(StringResources.GetString(28723), pageSize);

            // The listing runs through ExecuteSqlForDataTable, which receives the totals table and
            // the dictionary holding the paging flag, pageIndex and pageSize.
            return DtHelper.GetWebSQLHelper(uPback.DBName).ExecuteSqlForDataTable(createErpProductDate, dtTotal, dicParam);
        }
        /// <summary>
        /// 往来 品牌应收应付汇总
        /// </summary>
        /// <param name="uPback">查询条件</param>
        /// <param name="SumBeforeTotal">总计期初应收</param>
        /// <param name="SumAddTotal">总计本期应收</param>
        /// <param name="SumReduceTotal">总计本期已收</param>
        /// <param name="SumTotal">总计</param>
        /// <param name="count">返回总数</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="pageIndex">当前页数</param>
        /// <returns></returns>
        public override DataTable GetBTypeBrandYSArApTotal(Model.JsonClass.BTypeBrandYSArApSumTotal uPback
          , ref string SumBeforeTotal, ref string SumAddTotal
          , ref string SumReduceTotal, ref string SumTotal
          , ref int count, int pageSize, int pageIndex)
        {
            // BillCategory goes into the filter as given, with no default applied. The escaped
            // BTypeFilter clause is added under the same null-or-empty test as in the method
            // above.
            string reConstruct = StringResources.GetString(7451422) + uPback.BillCategory + StringResources.GetString(18361);
            if ((string.IsNullOrEmpty(uPback.BTypeFilter) ? 1 : 0) == IntConstants.Get(312968))
            {
                reConstruct = reConstruct + StringResources.GetString(7451457) + EscapeSql(uPback.BTypeFilter) + StringResources.GetString(18361);
            }
            string strCompanyWhere = this.GetTableColumWhere(uPback.DBName, StringResources.GetString(25367), StringResources.GetString(5197040), StringResources.GetString(5197051), StringResources.GetString(5197051));
            string[] lsM = new string[IntConstants.Get(312972)];
            lsM[IntConstants.Get(312976)] = StringResources.GetString(5197078);
            lsM[IntConstants.Get(312980)] = strCompanyWhere;
            lsM[IntConstants.Get(312984)] = StringResources.GetString(7451508);
            lsM[IntConstants.Get(312988)] = strCompanyWhere;
            lsM[IntConstants.Get(312992)] = StringResources.GetString(7456654);
            // Only two format arguments fill this template: EndDate as {0} and the combined filter
            // as {1}. No GetLimitTable access clause is used in this method.
            string time = string.Format(string.Concat(lsM), uPback.EndDate, reConstruct);
            string au = string.Format(StringResources.GetString(5221108), time, uPback.BeginDate);
            string ov = string.Format(StringResources.GetString(5222072), time, uPback.BeginDate, uPback.EndDate);

            string strWhereTypeOrder = string.Empty;
            if (uPback.BType == StringResources.GetString(22588))
            {
                strWhereTypeOrder = StringResources.GetString(5223138);
            }
            // onew joins the begin-date and range queries with the optional order clause as {2}.
            // querySql wraps onew only for the totals, while the rows come from onew itself.
            string onew = string.Format(StringResources.GetString(5223169), au, ov, strWhereTypeOrder);
            string querySql = string.Format(StringResources.GetString(5224921), onew);

            DataTable dtTotal = new DataTable();
            dtTotal = DtHelper.GetWebSQLHelper(uPback.DBName).Query(querySql).Tables[IntConstants.Get(312996)];
            // These totals use different column names from the method above, so each method must
            // match its own totals template.
            SumBeforeTotal = Convert.ToString(dtTotal.Rows[IntConstants.Get(313000)][StringResources.GetString(5225185)]);
            SumAddTotal = Convert.ToString(dtTotal.Rows[IntConstants.Get(313004)][StringResources.GetString(5225214)]);
            SumReduceTotal = Convert.ToString(dtTotal.Rows[IntConstants.Get(313008)][StringResources.GetString(5225237)]);
            SumTotal = Convert.ToString(dtTotal.Rows[IntConstants.Get(313012)][StringResources.GetString(4556207)]);

            Dictionary<string, object> dicParam = new Dictionary<string, object>();
            dicParam.Add(StringResources.GetString(28677), IntConstants.Get(313016) != 0);
            dicParam.Add(StringResources.GetString(28702), pageIndex);
            dicParam.Add(StringResources.GetString(28723), pageSize);

            // The returned rows come from executing onew after ObjectTextFormatter.Format, a
            // second database call after the totals query.
            return DtHelper.GetWebSQLHelper(uPback.DBName).Query(ObjectTextFormatter.Format(onew)).Tables[IntConstants.Get(313020)];
        }
    }
}
