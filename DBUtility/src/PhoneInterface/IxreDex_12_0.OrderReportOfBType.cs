/*
 * Builds and runs a paged order report grouped by counterparty, along with a one-row summary of
 * order, reached and outstanding quantities and amounts. GetOrderReportOfBType assembles one
 * shared search fragment from date, client-code, category and permission filters, then prefixes it
 * with two different heads. The summary head runs first and fills the six ref totals. The list
 * head adds an ordering fragment and runs with paging options, so both queries see the same
 * filters.
 */
namespace DBUtility.PhoneInterface
{
    using Holders;
    using Model;
    using Model.JsonClass;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.CompilerServices;

    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        public override DataTable GetOrderReportOfBType(GetOrderReportOfBTypeObject back, ref int pageSize, ref int pageIndex, ref string SumOrderQty, ref string SumReachQty, ref string SumUnQty, ref string SumOrderTotal, ref string SumReachTotal, ref string SumUnTotal)
        {
            string str = StringResources.GetString(8470627);
            // When StartDate is empty the selector is IntConstants.Get(328216). Otherwise it is 1
            // if EndDate is empty and 0 if both dates are set. The date clause is added only when
            // the selector equals IntConstants.Get(328212).
            if ((string.IsNullOrEmpty(back.StartDate) ? IntConstants.Get(328216) : (string.IsNullOrEmpty(back.EndDate) ? 1 : 0)) == IntConstants.Get(328212))
            {
                // The array length and every slot index come from IntConstants, and they place the
                // escaped StartDate and EndDate between fixed fragments after the existing filter.
                string[] strArray = new string[IntConstants.Get(328220)];
                strArray[IntConstants.Get(328224)] = str;
                strArray[IntConstants.Get(328228)] = StringResources.GetString(8470670);
                strArray[IntConstants.Get(328232)] = EscapeSql(back.StartDate);
                strArray[IntConstants.Get(328236)] = StringResources.GetString(160466);
                strArray[IntConstants.Get(328240)] = EscapeSql(back.EndDate);
                strArray[IntConstants.Get(328244)] = StringResources.GetString(28787);
                str = string.Concat(strArray);
            }
            // An extra fixed clause is appended only when ISNEEDCLIENTCODE exactly equals resource
            // 22585. Any other value, including null, adds nothing.
            if (back.ISNEEDCLIENTCODE == StringResources.GetString(22585))
            {
                str = str + StringResources.GetString(8470719);
            }
            str = str + this.GetMoreLikes(StringResources.GetString(4884962), back.Category);
            string strSql = StringResources.GetString(35630);
            string str3 = StringResources.GetString(35630);
            string str4 = StringResources.GetString(35630);
            string str5 = StringResources.GetString(35630);
            // Each GetLimitTable call pairs a table resource with a column resource and is scoped
            // by LoginID. The four results replace the initial values above and are joined in this
            // fixed order into str8.
            strSql = this.GetLimitTable(back.DbName, StringResources.GetString(4292325), StringResources.GetString(8470770), back.LoginID);
            str3 = this.GetLimitTable(back.DbName, StringResources.GetString(4292183), StringResources.GetString(4885016), back.LoginID);
            str4 = this.GetLimitTable(back.DbName, StringResources.GetString(4292149), StringResources.GetString(4651889), back.LoginID);
            str5 = this.GetLimitTable(back.DbName, StringResources.GetString(4292255), StringResources.GetString(4885039), back.LoginID);
            string str8 = strSql + str3 + str4 + str5;
            // The default ordering holds unless SortField matches one of the two resource values
            // and SortType equals resource 22585 or 22588. Any other combination keeps the
            // default.
            string fieldSortType = StringResources.GetString(8470793);
            if (back.SortField == StringResources.GetString(31161))
            {
                if (back.SortType == StringResources.GetString(22585))
                {
                    fieldSortType = StringResources.GetString(4885132);
                }
                if (back.SortType == StringResources.GetString(22588))
                {
                    fieldSortType = StringResources.GetString(4885183);
                }
            }
            if (back.SortField == StringResources.GetString(4738987))
            {
                if (back.SortType == StringResources.GetString(22585))
                {
                    fieldSortType = StringResources.GetString(4885232);
                }
                if (back.SortType == StringResources.GetString(22588))
                {
                    fieldSortType = StringResources.GetString(4885287);
                }
            }
            string format = StringResources.GetString(8470834);
            // The five values go into slots chosen by IntConstants, so which placeholder each
            // value fills depends on those constants.
            object[] objArray = new object[IntConstants.Get(328248)];
            objArray[IntConstants.Get(328252)] = back.CustomerCode;
            objArray[IntConstants.Get(328256)] = back.StartDate;
            objArray[IntConstants.Get(328260)] = back.Category;
            objArray[IntConstants.Get(328264)] = str8;
            objArray[IntConstants.Get(328268)] = str;
            string nameValueOFSearch = string.Format(format, objArray);
            // Formatting with an array of nulls turns every placeholder the template uses into
            // empty text, provided its index stays within the array length.
            string strSumSql = string.Format(StringResources.GetString(8471932), new object[IntConstants.Get(328272)]);
            string strListSql = string.Format(StringResources.GetString(8473790), new object[IntConstants.Get(328276)]);
            // The summary query is its head, then the shared search text, then a closing fragment.
            // The list query below reuses the same search text.
            strSumSql = strSumSql + nameValueOFSearch + StringResources.GetString(4890142);
            // The totals are reset before the query, so callers get this value when the summary
            // returns no rows.
            SumOrderQty = StringResources.GetString(22585);
            SumReachQty = StringResources.GetString(22585);
            SumUnQty = StringResources.GetString(22585);
            SumOrderTotal = StringResources.GetString(22585);
            SumReachTotal = StringResources.GetString(22585);
            SumUnTotal = StringResources.GetString(22585);
            DataTable table = QueryTableFiller.Fill(Holders.DtHelper.GetWebSQLHelper(back.DbName), ObjectTextFormatter.Format(strSumSql), new DataTable());
            // Only the first row is read, and only when the row count exceeds the constant.
            if (table.Rows.Count > IntConstants.Get(328280))
            {
                SumOrderQty = Convert.ToString(table.Rows[IntConstants.Get(328284)][StringResources.GetString(4890157)]);
                SumReachQty = Convert.ToString(table.Rows[IntConstants.Get(328288)][StringResources.GetString(4890180)]);
                SumUnQty = Convert.ToString(table.Rows[IntConstants.Get(328292)][StringResources.GetString(4890203)]);
                SumOrderTotal = Convert.ToString(table.Rows[IntConstants.Get(328296)][StringResources.GetString(4890220)]);
                SumReachTotal = Convert.ToString(table.Rows[IntConstants.Get(328300)][StringResources.GetString(4890247)]);
                SumUnTotal = Convert.ToString(table.Rows[IntConstants.Get(328304)][StringResources.GetString(4890274)]);
            }
            strListSql = strListSql + nameValueOFSearch + StringResources.GetString(4890295) + fieldSortType;
            System.Collections.Generic.Dictionary<string, object> CMDTypeAndConditionDict = new Dictionary<string, object>();
            // The first option is a flag computed from a constant, and pageIndex and pageSize are
            // copied in. Although they are ref parameters, this method never reassigns them.
            CMDTypeAndConditionDict.Add(StringResources.GetString(28677), IntConstants.Get(328308) != 0);
            CMDTypeAndConditionDict.Add(StringResources.GetString(28702), pageIndex);
            CMDTypeAndConditionDict.Add(StringResources.GetString(28723), pageSize);
            // A fresh helper is obtained for the list query, which returns the page selected by
            // these options.
            return Holders.DtHelper.GetWebSQLHelper(back.DbName).ExecuteSqlForDataTable(ObjectTextFormatter.Format(strListSql), new DataTable(), CMDTypeAndConditionDict);
        }
    }
}
