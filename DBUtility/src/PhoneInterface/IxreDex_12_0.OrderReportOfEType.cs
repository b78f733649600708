/*
 * Builds a counterparty-by-item reconciliation report from one shared condition text, wrapped once
 * by a summary head and once by a paged list head. The condition text is made of a reach-time
 * range, a balance flag, an item-type match and four per-employee distribution fragments. The
 * summary runs first and overwrites the six ref totals. The list then runs with paging options
 * through a sort helper built from EmpID.
 */
using Holders;
using Model.JsonClass;
using System;
using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 货到即退手持
    /// </summary>
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        /// <summary>
        /// 按编号获取汇总商品型号对账汇总报表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetOrderReportOfEType(GetOrderReportOfETypeObject back,
          ref int pageSize, ref int pageIndex, ref string SumOrderQty, ref string SumReachQty, ref string SumUnQty, ref string SumOrderTotal,
                ref string SumReachTotal, ref string SumUnTotal)
        {
            // Starting from 1=1 lets every optional clause below begin with " and", whether or not
            // an earlier clause was added.
            string balanceTimeSql = "1=1";
            if (!string.IsNullOrEmpty(back.BillStartTime) && !string.IsNullOrEmpty(back.BillEndTime))
            {
                // Style 120 with varchar(10) reduces ReachOrderTime to yyyy-mm-dd text, so the
                // bounds are compared as strings. They are inclusive and must be in that same
                // form.
                balanceTimeSql += " and convert(varchar(10),oee.ReachOrderTime,120) >= '" + EscapeSqlValue(back.BillStartTime) + "' and convert(varchar(10),oee.ReachOrderTime,120) <= '" + EscapeSqlValue(back.BillEndTime) + "'";
            }
            // An IsBalance of "0" adds a fixed clause, and any other value adds nothing.
            if (back.IsBalance == "0")
            {
                balanceTimeSql += StringResources.GetString(8470719);
            }
            balanceTimeSql += this.GetMoreLikes(StringResources.GetString(4884962), back.ItemNumType);

            string cSql = this.EmployeeDirectDistributionAAndBB(back.EmpID, StringResources.GetString(4292325), StringResources.GetString(8470770), back.DateType);
            string dSql = this.EmployeeDirectDistributionAAndBB(back.EmpID, StringResources.GetString(4292183), StringResources.GetString(4885016), back.DateType);
            string eSql = this.EmployeeDirectDistributionAAndBB(back.EmpID, StringResources.GetString(4292149), StringResources.GetString(4651889), back.DateType);
            string fSql = this.EmployeeDirectDistributionAAndBB(back.EmpID, StringResources.GetString(4292255), StringResources.GetString(4885039), back.DateType);
            string sSql = cSql + dSql + eSql + fSql;

            string roleSql = StringResources.GetString(8482229);
            // The ordering leaves its default only for the two ReferenceRole values combined with
            // a Belong of "0" or "1".
            if (back.ReferenceRole == StringResources.GetString(31161))
            {
                if (back.Belong == "0")
                {
                    roleSql = StringResources.GetString(4885132);
                }
                if (back.Belong == "1")
                {
                    roleSql = StringResources.GetString(4885183);
                }
            }
            if (back.ReferenceRole == StringResources.GetString(4738987))
            {
                if (back.Belong == "0")
                {
                    roleSql = StringResources.GetString(4885232);
                }
                if (back.Belong == "1")
                {
                    roleSql = StringResources.GetString(4885287);
                }
            }

            // BalanceTime, FirstType and IfAudit are escaped before formatting, while sSql and
            // balanceTimeSql fill the fourth and fifth placeholders.
            string sql = string.Format(StringResources.GetString(8482272), EscapeSqlValue(back.BalanceTime), EscapeSqlValue(back.FirstType), EscapeSqlValue(back.IfAudit), sSql, balanceTimeSql);
            // Format with no arguments still parses the template, so the template must hold no
            // format items, and any doubled braces collapse to single ones.
            string sumsql = string.Format(StringResources.GetString(8471932));
            string backSql = string.Format(StringResources.GetString(8483358));
            sumsql = sumsql + sql + StringResources.GetString(4890142);
            // The totals are reset first so that they read 0 when the summary returns no rows.
            SumOrderQty = "0";
            SumReachQty = "0";
            SumUnQty = "0";
            SumOrderTotal = "0";
            SumReachTotal = "0";
            SumUnTotal = "0";
            // Each GetSortSql call builds its own helper, so the summary query and the list query
            // use separate instances.
            DataTable sumDt = QueryTableFiller.Fill(GetSortSql(new SortType_12_0(), back.EmpID), sumsql, new DataTable());
            if (sumDt.Rows.Count > 0)
            {
                SumOrderQty = sumDt.Rows[0][StringResources.GetString(4890157)].ToString();
                SumReachQty = sumDt.Rows[0][StringResources.GetString(4890180)].ToString();
                SumUnQty = sumDt.Rows[0][StringResources.GetString(4890203)].ToString();
                SumOrderTotal = sumDt.Rows[0][StringResources.GetString(4890220)].ToString();
                SumReachTotal = sumDt.Rows[0][StringResources.GetString(4890247)].ToString();
                SumUnTotal = sumDt.Rows[0][StringResources.GetString(4890274)].ToString();
            }
            backSql = backSql + sql + StringResources.GetString(4890295) + roleSql;
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add(StringResources.GetString(28677), true);
            data.Add(StringResources.GetString(28702), pageIndex);
            data.Add(StringResources.GetString(28723), pageSize);
            return GetSortSql(new SortType_12_0(), back.EmpID).ExecuteSqlForDataTable(backSql, new DataTable(), data);
        }

        /// <summary>
        /// Doubles every single quote so that a value stays inside its quoted literal; for example,
        /// O'Brien becomes O''Brien. Null is returned as null, which string.Format writes as empty
        /// text.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
