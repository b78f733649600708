/*
 * Builds two report queries as SQL text from request fields and runs them on the database named in
 * the request. GetBTypeAPTotalLinerReport derives begin and end bounds, then adds optional status,
 * end-bound and type clauses, and returns one table of the result. GetSaleSummarylxReport combines
 * limit fragments, a date range and optional filters into a summary query and wraps it with a
 * BuildColligateQuery fragment. It writes two values from the result into the caller's list and
 * returns one table.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Model.JsonClass;
using System.Data.SQLite;
using System.Data;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        /// model.OABegin and model.OAEnd are both overwritten here, so the caller sees the derived
        /// values after the call.
        /// </summary>
        public override DataTable GetBTypeAPTotalLinerReport(GetBTypeAPTotalLinearReportRootObject model)
        {
            string query = StringResources.GetString(35630);
            string condition = string.Empty;
            if (model.OABegin == StringResources.GetString(4560865))
            {
                model.OABegin = StringResources.GetString(4560880);
                model.OAEnd = StringResources.GetString(35630);
            }
            else
            {
                // The next comparison uses the prefixed value, not the raw input.
                model.OABegin = StringResources.GetString(4560903) + model.OABegin;
                if (model.OABegin == StringResources.GetString(22585))
                {
                    model.OAEnd = StringResources.GetString(4560912);
                }
                else
                {
                    model.OAEnd = StringResources.GetString(4560923);
                }
            }
            // The emptiness flag (1 for null or empty, 0 otherwise) is compared to a looked-up
            // constant. On a match, the status is appended with its quotes doubled.
            if ((string.IsNullOrEmpty(model.OrderStatus) ? 1 : 0) == IntConstants.Get(304684))
            {
                condition = condition + StringResources.GetString(4565471) + EscapeSqlText(model.OrderStatus) + StringResources.GetString(396578);
            }
            if ((string.IsNullOrEmpty(model.OAEnd) ? 1 : 0) == IntConstants.Get(304688))
            {
                // The array size and each slot position come from looked-up constants. The current
                // condition leads, and the escaped end bound fills three slots between resource
                // fragments.
                string[] dtBuilder = new string[IntConstants.Get(304692)];
                dtBuilder[IntConstants.Get(304696)] = condition;
                dtBuilder[IntConstants.Get(304700)] = StringResources.GetString(4561015);
                dtBuilder[IntConstants.Get(304704)] = EscapeSqlText(model.OAEnd);
                dtBuilder[IntConstants.Get(304708)] = StringResources.GetString(4561064);
                dtBuilder[IntConstants.Get(304712)] = EscapeSqlText(model.OAEnd);
                dtBuilder[IntConstants.Get(304716)] = StringResources.GetString(4561113);
                dtBuilder[IntConstants.Get(304720)] = EscapeSqlText(model.OAEnd);
                dtBuilder[IntConstants.Get(304724)] = StringResources.GetString(4565512);
                condition = string.Concat(dtBuilder);
            }
            // At most one type clause is added; a Type that matches none of the three adds
            // nothing.
            if (model.Type == StringResources.GetString(22588))
            {
                condition = condition + StringResources.GetString(4561234);
            }
            else if (model.Type == StringResources.GetString(114708))
            {
                condition = condition + StringResources.GetString(4561273);
            }
            else if (model.Type == StringResources.GetString(114722))
            {
                condition = condition + StringResources.GetString(4561312);
            }
            query = query + this.GetLimitTable(model.DBName, StringResources.GetString(4292325), StringResources.GetString(7162653), model.UserID);
            string[] cdB = new string[IntConstants.Get(304728)];
            cdB[IntConstants.Get(304732)] = StringResources.GetString(7162672);
            cdB[IntConstants.Get(304736)] = query;
            cdB[IntConstants.Get(304740)] = StringResources.GetString(7164508);
            cdB[IntConstants.Get(304744)] = model.OABegin;
            cdB[IntConstants.Get(304748)] = model.OABegin;
            // The template is resource text, the limit query and OABegin twice, joined in slot
            // order. It is then formatted with the raw status and the built condition.
            string sql = string.Format(string.Concat(cdB), model.OrderStatus, condition);
            return DtHelper.GetWebSQLHelper(model.DBName).Query(sql).Tables[IntConstants.Get(304752)];
        }

        public override DataTable GetSaleSummarylxReport(GetPTypeHistorySaleReportObject m, ref List<string> list)
        {
            string query = string.Empty;
            string detailQuery = string.Empty;
            string billDetailCondition = string.Empty;
            string summaryQuery = string.Empty;
            string colligateQuery = string.Empty;
            DataSet ds = new DataSet();
            // detailQuery holds two limit fragments for m.shandh on the m.cfdm database and goes
            // unchanged into either summary template.
            detailQuery = detailQuery + this.GetLimitTable(m.cfdm, StringResources.GetString(4292255), StringResources.GetString(4292264), m.shandh);
            detailQuery = detailQuery + this.GetLimitTable(m.cfdm, StringResources.GetString(4292183), StringResources.GetString(4550172), m.shandh);
            // billDetailCondition is still empty here, so the quote-escaped date range becomes its
            // first clause.
            string[] @is = new string[IntConstants.Get(304756)];
            @is[IntConstants.Get(304760)] = billDetailCondition;
            @is[IntConstants.Get(304764)] = StringResources.GetString(4550199);
            @is[IntConstants.Get(304768)] = EscapeSqlText(m.startDate);
            @is[IntConstants.Get(304772)] = StringResources.GetString(4455930);
            @is[IntConstants.Get(304776)] = EscapeSqlText(m.endDate);
            @is[IntConstants.Get(304780)] = StringResources.GetString(28787);
            billDetailCondition = string.Concat(@is);
            colligateQuery = colligateQuery + this.BuildColligateQuery(StringResources.GetString(4470025), StringResources.GetString(4550244), m.flag);
            // Each optional filter compares its emptiness flag to a looked-up constant. On a
            // match, the escaped value is wrapped in resource text and appended.
            if ((string.IsNullOrEmpty(m.stypes) ? 1 : 0) == IntConstants.Get(304784))
            {
                billDetailCondition = billDetailCondition + StringResources.GetString(4550290) + EscapeSqlText(m.stypes) + StringResources.GetString(396578);
            }
            if ((string.IsNullOrEmpty(m.ptype) ? 1 : 0) == IntConstants.Get(304788))
            {
                billDetailCondition = billDetailCondition + StringResources.GetString(4550347) + EscapeSqlText(m.ptype) + StringResources.GetString(396578);
            }
            if ((string.IsNullOrEmpty(m.prcode) ? 1 : 0) == IntConstants.Get(304792))
            {
                billDetailCondition = billDetailCondition + StringResources.GetString(4292714) + EscapeSqlText(m.prcode) + StringResources.GetString(396578);
            }
            // One Type value uses a two-argument summary template. Every other Type uses a
            // three-argument template that also takes the product type, which is cleared first
            // when it equals one resource value.
            if (m.Type == StringResources.GetString(114708))
            {
                summaryQuery = string.Format(StringResources.GetString(4550398), detailQuery, billDetailCondition);
            }
            else
            {
                if (m.ptype == StringResources.GetString(151408))
                {
                    m.ptype = "";
                }
                summaryQuery = string.Format(StringResources.GetString(7164780), detailQuery, billDetailCondition, EscapeSqlText(m.ptype));
            }
            // The summary and colligate fragments fill the outer template, and the text passes
            // through ObjectTextFormatter.Format before it runs.
            query = string.Format(StringResources.GetString(7166234), summaryQuery, colligateQuery);
            ds = DtHelper.GetWebSQLHelper(m.cfdm).Query(ObjectTextFormatter.Format(query));
            // The list is written by index, so it must already hold both positions or List<T>
            // throws. The table that is read must also have at least one row.
            list[IntConstants.Get(304796)] = Convert.ToString(ds.Tables[IntConstants.Get(304800)].Rows[IntConstants.Get(304804)][StringResources.GetString(4556194)]);
            list[IntConstants.Get(304808)] = Convert.ToString(ds.Tables[IntConstants.Get(304812)].Rows[IntConstants.Get(304816)][StringResources.GetString(4556207)]);
            return ds.Tables[IntConstants.Get(304820)];
        }
    }
}
