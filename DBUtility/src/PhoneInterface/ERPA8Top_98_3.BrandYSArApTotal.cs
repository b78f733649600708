/*
 * Two mobile queries build SQL from StringResources fragments: a summary with four ref totals and
 * a detail listing with one before-total. Each forms a filter from a category, an optional brand
 * or company, and an escaped name filter. It then fills a template array with limit and date-field
 * fragments and formats it with EndDate and that filter. Derived queries add the dates, and a
 * totals query runs first. The returned rows come from the combined query after
 * ObjectTextFormatter.Format.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using Model.JsonClass;
using Holders;


namespace DBUtility.PhoneInterface
{

    partial class ERPA8Top_98_3 : BasePhoneInterface
    {

        /// <summary>
        /// 手机端 — 客户汇总(往来账款需要判断 供应商还是客户传参)
        /// </summary>
        public override DataTable GetBTypeBrandYSArApTotal(BTypeBrandYSArApSumTotal uPback, ref string SumBeforeTotal, ref string SumAddTotal, ref string SumReduceTotal, ref string SumTotal, ref int count, int pageSize, int pageIndex)
        {
            // The filter starts with BillCategory placed between two resource fragments.
            string toqueryCompanyInfoATy = StringResources.GetString(5214382) + uPback.BillCategory + StringResources.GetString(18361);
            // Brand is added when the emptiness flag (1 for empty, 0 otherwise) equals the
            // constant; BTypeFilter is added the same way, through EscapeSqlLiteral.
            if ((string.IsNullOrEmpty(uPback.Brand) ? 1 : 0) == IntConstants.Get(265004))
            {
                toqueryCompanyInfoATy = toqueryCompanyInfoATy + StringResources.GetString(5214534) + uPback.Brand + StringResources.GetString(23163);
            }
            if ((string.IsNullOrEmpty(uPback.BTypeFilter) ? 1 : 0) == IntConstants.Get(265008))
            {
                toqueryCompanyInfoATy = toqueryCompanyInfoATy + StringResources.GetString(5214581) + EscapeSqlLiteral(uPback.BTypeFilter) + StringResources.GetString(18361);
            }

            string customerTotal = "";
            // These limit and column calls repeat the arguments used for the outer condition and
            // date field in GetBTypeBrandYSArApSumTotal.
            customerTotal = customerTotal + this.GetLimitTable(uPback.DBName, StringResources.GetString(4292367), StringResources.GetString(5197015), uPback.UserCode);

            string customerTotalSum = this.GetTableColumWhere(uPback.DBName, StringResources.GetString(25367), StringResources.GetString(5197040), StringResources.GetString(5197051), StringResources.GetString(5197051));

            // Array size and slot indices come from constants. string.Concat joins slots by index,
            // not by assignment order, and a slot left unset is null and adds nothing.
            string[] sqlParts = new string[IntConstants.Get(265012)];
            sqlParts[IntConstants.Get(265016)] = StringResources.GetString(5197078);
            sqlParts[IntConstants.Get(265020)] = customerTotalSum;
            sqlParts[IntConstants.Get(265024)] = StringResources.GetString(5214634);
            sqlParts[IntConstants.Get(265028)] = customerTotal;
            sqlParts[IntConstants.Get(265032)] = StringResources.GetString(5215394);
            sqlParts[IntConstants.Get(265036)] = customerTotalSum;
            sqlParts[IntConstants.Get(265040)] = StringResources.GetString(5219882);
            sqlParts[IntConstants.Get(265044)] = customerTotal;
            sqlParts[IntConstants.Get(265048)] = StringResources.GetString(5220908);

            // The joined text is a composite format string: {0} takes EndDate and {1} the filter,
            // so the inserted fragments must hold no unescaped braces.
            string WhereNmaeS1 = string.Format(string.Concat(sqlParts), uPback.EndDate, toqueryCompanyInfoATy);

            // The first derived query gets BeginDate; the page query below gets both dates.
            string ToQueryCountQ1 = string.Format(StringResources.GetString(5221108), WhereNmaeS1, uPback.BeginDate);

            string pageSql = string.Format(StringResources.GetString(5222072), WhereNmaeS1, uPback.BeginDate, uPback.EndDate);

            string orderBy = string.Empty;
            // orderBy is filled only when BType equals this resource string.
            if (uPback.BType == StringResources.GetString(22588))
            {
                orderBy = StringResources.GetString(5223138);
            }

            // j11412 combines both derived queries with the ordering, and sumSql wraps j11412 to
            // produce the four totals.
            string j11412 = string.Format(StringResources.GetString(5223169), ToQueryCountQ1, pageSql, orderBy);

            string sumSql = string.Format(StringResources.GetString(5224921), j11412);

            DataTable VtbAllotCount = new DataTable();
            // The sums run first; each total is read by column name from a row chosen by a
            // constant, and DBNull becomes an empty string.
            VtbAllotCount = DtHelper.GetWebSQLHelper(uPback.DBName).Query(sumSql).Tables[IntConstants.Get(265052)];
            SumBeforeTotal = Convert.ToString(VtbAllotCount.Rows[IntConstants.Get(265056)][StringResources.GetString(5225185)]);
            SumAddTotal = Convert.ToString(VtbAllotCount.Rows[IntConstants.Get(265060)][StringResources.GetString(5225214)]);
            SumReduceTotal = Convert.ToString(VtbAllotCount.Rows[IntConstants.Get(265064)][StringResources.GetString(5225237)]);
            SumTotal = Convert.ToString(VtbAllotCount.Rows[IntConstants.Get(265068)][StringResources.GetString(4556207)]);



            Dictionary<string, object> TheGatewa1 = new Dictionary<string, object>();
            TheGatewa1.Add(StringResources.GetString(28677), IntConstants.Get(265072) != 0);

            TheGatewa1.Add(StringResources.GetString(28702), pageIndex);
            TheGatewa1.Add(StringResources.GetString(28723), pageSize);

            // The rows returned come from j11412 after ObjectTextFormatter.Format, run through
            // Query.
            return DtHelper.GetWebSQLHelper(uPback.DBName).Query(ObjectTextFormatter.Format(j11412)).Tables[IntConstants.Get(265076)];
        }


        /// <summary>
        /// 手机端 — 客户汇总(往来账款需要判断 供应商还是客户传参)明细 
        /// </summary>
        public override DataTable GetBTypeBrandYSArApTotalDetail(BTypeBrandYSArApTotalDetail uPback, ref string beforeTotal, ref int count, int pageSize, int pageIndex)
        {
            DataTable VtbAllotCount = new DataTable();

            // The detail filter uses BillType, an optional CompanyCode and an optional
            // SupplierName passed through EscapeSqlLiteral, with the same emptiness-flag test.
            string toqueryCompanyInfoATy = StringResources.GetString(5214382) + uPback.BillType + StringResources.GetString(18361);
            if ((string.IsNullOrEmpty(uPback.CompanyCode) ? 1 : 0) == IntConstants.Get(265080))
            {
                toqueryCompanyInfoATy = toqueryCompanyInfoATy + StringResources.GetString(5225266) + uPback.CompanyCode + StringResources.GetString(23163);
            }
            if ((string.IsNullOrEmpty(uPback.SupplierName) ? 1 : 0) == IntConstants.Get(265084))
            {
                toqueryCompanyInfoATy = toqueryCompanyInfoATy + StringResources.GetString(5214581) + EscapeSqlLiteral(uPback.SupplierName) + StringResources.GetString(18361);
            }

            string customerTotal = "";
            customerTotal = customerTotal + this.GetLimitTable(uPback.DBName, StringResources.GetString(4292367), StringResources.GetString(5197015), uPback.UserCode);

            string customerTotalSum = this.GetTableColumWhere(uPback.DBName, StringResources.GetString(25367), StringResources.GetString(5197040), StringResources.GetString(5197051), StringResources.GetString(5197051));

            // Three fixed fragments differ from the summary's, while the limit, date-field and
            // closing slots match it.
            string[] sqlParts = new string[IntConstants.Get(265088)];
            sqlParts[IntConstants.Get(265092)] = StringResources.GetString(5225313);
            sqlParts[IntConstants.Get(265096)] = customerTotalSum;
            sqlParts[IntConstants.Get(265100)] = StringResources.GetString(5229177);
            sqlParts[IntConstants.Get(265104)] = customerTotal;
            sqlParts[IntConstants.Get(265108)] = StringResources.GetString(5230225);
            sqlParts[IntConstants.Get(265112)] = customerTotalSum;
            sqlParts[IntConstants.Get(265116)] = StringResources.GetString(5219882);
            sqlParts[IntConstants.Get(265120)] = customerTotal;
            sqlParts[IntConstants.Get(265124)] = StringResources.GetString(5220908);

            string WhereNmaeS1 = string.Format(string.Concat(sqlParts), uPback.EndDate, toqueryCompanyInfoATy);

            // ToQueryCountQ1 gets BeginDate and supplies beforeTotal; pageSql spans both dates,
            // and j11412 wraps only pageSql.
            string ToQueryCountQ1 = string.Format(StringResources.GetString(5234425), WhereNmaeS1, uPback.BeginDate);

            string pageSql = string.Format(StringResources.GetString(5235007), WhereNmaeS1, uPback.BeginDate, uPback.EndDate);

            string j11412 = string.Format(StringResources.GetString(5236069), pageSql);

            // The before-total query runs first, and beforeTotal is the cell at a row and column
            // given by constants.
            VtbAllotCount = DtHelper.GetWebSQLHelper(uPback.DBName).Query(ToQueryCountQ1).Tables[IntConstants.Get(265128)];
            beforeTotal = Convert.ToString(VtbAllotCount.Rows[IntConstants.Get(265132)][IntConstants.Get(265136)]);

            Dictionary<string, object> TheGatewa1 = new Dictionary<string, object>();
            TheGatewa1.Add(StringResources.GetString(28677), IntConstants.Get(265140) != 0);

            TheGatewa1.Add(StringResources.GetString(28702), pageIndex);
            TheGatewa1.Add(StringResources.GetString(28723), pageSize);

            // As in the summary, the rows come from the wrapped page query after
            // ObjectTextFormatter.Format.
            return DtHelper.GetWebSQLHelper(uPback.DBName).Query(ObjectTextFormatter.Format(j11412)).Tables[IntConstants.Get(265144)];
        }
    }
}
