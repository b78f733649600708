/*
 * Produces a paged order report plus six totals for the phone client. GetOrderReportOfBType builds
 * condition text from the dates, a client-code flag and Category, and sum-column text from four
 * GetLimitTable calls. Both are folded into one filter through a resource template. The filter
 * feeds a totals query that fills the six Sum* ref strings. It then feeds a sorted list query that
 * runs through ExecuteSqlForDataTable with the caller's page values, and that table is returned.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Holders;

namespace DBUtility.PhoneInterface {
    public partial class ElvaRex_3:BasePhoneInterface {
        
        /// <summary>
        /// pageSize and pageIndex are ref but only read here and passed to the paging call
        /// unchanged.
        /// </summary>
        public override DataTable GetOrderReportOfBType(Model.JsonClass.GetOrderReportOfBTypeObject back, ref int pageSize, ref int pageIndex, ref string SumOrderQty, ref string SumReachQty, ref string SumUnQty, ref string SumOrderTotal, ref string SumReachTotal, ref string SumUnTotal) {
            
            string sysType = StringResources.GetString(4884753);
            // If StartDate is empty, the test is whether one constant is nonzero. Otherwise it
            // compares EndDate's emptiness flag (1 or 0) with another constant. The range is added
            // only when the test holds.
            if(string.IsNullOrEmpty(back.StartDate) ? IntConstants.Get(309284) != 0 : (string.IsNullOrEmpty(back.EndDate) ? 1 : 0) == IntConstants.Get(309280)) {
                // The six parts are joined in the order of the indexes IntConstants gives, and
                // both dates go through EscapeSql first.
                string[] as0 = new string[IntConstants.Get(309288)];
                as0[IntConstants.Get(309292)] = sysType;
                as0[IntConstants.Get(309296)] = StringResources.GetString(4884802);
                as0[IntConstants.Get(309300)] = EscapeSql(back.StartDate);
                as0[IntConstants.Get(309304)] = StringResources.GetString(160466);
                as0[IntConstants.Get(309308)] = EscapeSql(back.EndDate);
                as0[IntConstants.Get(309312)] = StringResources.GetString(28787);
                sysType = string.Concat(as0);
            }
            // When ISNEEDCLIENTCODE equals this resource value, one fixed clause is appended.
            if(back.ISNEEDCLIENTCODE == StringResources.GetString(22585)) {
                sysType = sysType + StringResources.GetString(4884859);
            }
            sysType = sysType + this.GetMoreLikes(StringResources.GetString(4884962), back.Category);
            string sumReachQtyName = StringResources.GetString(35630);
            string sumOrderQtyName = StringResources.GetString(35630);
            string sumReachTotalName = StringResources.GetString(35630);
            string sumOrderTotalName = StringResources.GetString(35630);
            // Each GetLimitTable result depends on LoginID. The four are concatenated into
            // sumColumns, which becomes one argument of the filter template.
            sumReachQtyName = this.GetLimitTable(back.DbName, StringResources.GetString(4292325), StringResources.GetString(4884985), back.LoginID);
            sumOrderQtyName = this.GetLimitTable(back.DbName, StringResources.GetString(4292183), StringResources.GetString(4885016), back.LoginID);
            sumReachTotalName = this.GetLimitTable(back.DbName, StringResources.GetString(4292149), StringResources.GetString(4651889), back.LoginID);
            sumOrderTotalName = this.GetLimitTable(back.DbName, StringResources.GetString(4292255), StringResources.GetString(4885039), back.LoginID);
            string sumColumns = sumReachQtyName + sumOrderQtyName + sumReachTotalName + sumOrderTotalName;
            // sortText keeps its default unless SortField matches one of two resource values and
            // SortType matches one of two others. An unmatched SortType keeps the default even
            // when SortField matched.
            string sortText = StringResources.GetString(7320688);
            if(back.SortField == StringResources.GetString(31161)) {
                if(back.SortType == StringResources.GetString(22585)) {
                    sortText = StringResources.GetString(4885132);
                }
                if(back.SortType == StringResources.GetString(22588)) {
                    sortText = StringResources.GetString(4885183);
                }
            }
            if(back.SortField == StringResources.GetString(4738987)) {
                if(back.SortType == StringResources.GetString(22585)) {
                    sortText = StringResources.GetString(4885232);
                }
                if(back.SortType == StringResources.GetString(22588)) {
                    sortText = StringResources.GetString(4885287);
                }
            }
            string template = StringResources.GetString(4885340);
            // Array size and slots come from IntConstants, so the template's placeholders must fit
            // them. The customer code, start date and category are escaped, while sumColumns and
            // sysType go in as built.
            object[] as1 = new object[IntConstants.Get(309316)];
            as1[IntConstants.Get(309320)] = EscapeSql(back.CustomerCode);
            as1[IntConstants.Get(309324)] = EscapeSql(back.StartDate);
            as1[IntConstants.Get(309328)] = EscapeSql(back.Category);
            as1[IntConstants.Get(309332)] = sumColumns;
            as1[IntConstants.Get(309336)] = sysType;
            string filter = string.Format(template, as1);
            // Formatting with an array of nulls replaces every placeholder with an empty string,
            // leaving only the fixed text.
            string sumQuery = string.Format(StringResources.GetString(4886654), new object[IntConstants.Get(309340)]);
            string listQuery = string.Format(StringResources.GetString(4888388), new object[IntConstants.Get(309344)]);
            sumQuery = sumQuery + filter + StringResources.GetString(4890142);
            // The totals start from one resource value so they are set even when the totals query
            // returns no row.
            SumOrderQty = StringResources.GetString(22585);
            SumReachQty = StringResources.GetString(22585);
            SumUnQty = StringResources.GetString(22585);
            SumOrderTotal = StringResources.GetString(22585);
            SumReachTotal = StringResources.GetString(22585);
            SumUnTotal = StringResources.GetString(22585);
            // The totals SQL passes through ObjectTextFormatter.Format, and QueryTableFiller fills
            // a new table with its result.
            DataTable dt = QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(back.DbName),ObjectTextFormatter.Format(sumQuery),new DataTable());
            // Each total is read from the row at an IntConstants index, by the column name its
            // resource key gives.
            if(dt.Rows.Count > IntConstants.Get(309348)) {
                SumOrderQty = Convert.ToString(dt.Rows[IntConstants.Get(309352)][StringResources.GetString(4890157)]);
                SumReachQty = Convert.ToString(dt.Rows[IntConstants.Get(309356)][StringResources.GetString(4890180)]);
                SumUnQty = Convert.ToString(dt.Rows[IntConstants.Get(309360)][StringResources.GetString(4890203)]);
                SumOrderTotal = Convert.ToString(dt.Rows[IntConstants.Get(309364)][StringResources.GetString(4890220)]);
                SumReachTotal = Convert.ToString(dt.Rows[IntConstants.Get(309368)][StringResources.GetString(4890247)]);
                SumUnTotal = Convert.ToString(dt.Rows[IntConstants.Get(309372)][StringResources.GetString(4890274)]);
            }
            // The list query reuses the same filter, then appends a fixed fragment and sortText.
            listQuery = listQuery + filter + StringResources.GetString(4890295) + sortText;
            Dictionary<string, object> search = new Dictionary<string, object>();
            // The search dictionary holds a bool made by comparing a constant with zero, then the
            // page index and page size, each under a resource key.
            search.Add(StringResources.GetString(28677), IntConstants.Get(309376) != 0);
            search.Add(StringResources.GetString(28702), pageIndex);
            search.Add(StringResources.GetString(28723), pageSize);
            return DtHelper.GetWebSQLHelper(back.DbName).ExecuteSqlForDataTable(ObjectTextFormatter.Format(listQuery), new DataTable(), search);
        }
    }
}
