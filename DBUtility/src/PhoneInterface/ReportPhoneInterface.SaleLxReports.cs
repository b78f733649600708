/*
 * Builds the sales summary and sales detail reports for the phone client and hands two rounded
 * totals back through the list argument. Both methods collect access limits for the login in
 * m.shandh with GetLimitTable, build a date range and optional prcode, stypes and ptype filters,
 * and take order-by text from BuildColligateQuery with m.flag. They then fill a template from
 * StringResources. The query runs against the database named by m.cfdm after
 * ObjectTextFormatter.Format, and one row of the result supplies both totals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Holders;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetSaleSummarylxReport(GetPTypeHistorySaleReportObject m, ref List<string> list)
        {
            string ycsql = string.Empty;
            string ydsql = string.Empty;
            string sql = string.Empty;
            string szWhere = string.Empty;
            string szOrderBy = string.Empty;
            DataSet dsReport = new DataSet();

            szWhere = szWhere + this.GetLimitTable(m.cfdm, StringResources.GetString(4292255), StringResources.GetString(4292264), m.shandh);
            szWhere = szWhere + this.GetLimitTable(m.cfdm, StringResources.GetString(4292183), StringResources.GetString(4550172), m.shandh);

            string[] fields = new string[IntConstants.Get(280928)];
            fields[IntConstants.Get(280932)] = StringResources.GetString(5976167);
            fields[IntConstants.Get(280936)] = EscapeSqlText(m.startDate);
            fields[IntConstants.Get(280940)] = StringResources.GetString(5976202);
            fields[IntConstants.Get(280944)] = EscapeSqlText(m.endDate);
            fields[IntConstants.Get(280948)] = StringResources.GetString(28787);
            ydsql = string.Concat(fields);

            szOrderBy = szOrderBy + this.BuildColligateQuery(StringResources.GetString(4470025), StringResources.GetString(4550244), m.flag);

            // Each optional filter is added or skipped depending on whether its field is empty.
            // The field value goes through EscapeSqlText before it is inserted.
            if ((string.IsNullOrEmpty(m.prcode) ? 1 : 0) == IntConstants.Get(280952))
            {
                ydsql = ydsql + StringResources.GetString(5976239) + EscapeSqlText(m.prcode) + StringResources.GetString(396578);
            }
            if ((string.IsNullOrEmpty(m.stypes) ? 1 : 0) == IntConstants.Get(280956))
            {
                ydsql = ydsql + StringResources.GetString(5976282) + EscapeSqlText(m.stypes) + StringResources.GetString(396578);
            }
            if ((string.IsNullOrEmpty(m.ptype) ? 1 : 0) == IntConstants.Get(280960))
            {
                ydsql = ydsql + StringResources.GetString(4550347) + EscapeSqlText(m.ptype) + StringResources.GetString(396578);
            }

            // m.Type picks the template. One value uses a two-argument template, and every other
            // value uses a three-argument one that also takes ptype.
            if (m.Type == StringResources.GetString(114708))
            {
                ycsql = string.Format(StringResources.GetString(5976323), szWhere, ydsql);
            }
            else
            {
                // Resetting ptype changes the caller's object. The ptype filter was already
                // appended above, so the reset only affects the third template argument.
                if (m.ptype == StringResources.GetString(151408))
                {
                    m.ptype = "";
                }
                ycsql = string.Format(StringResources.GetString(5977681), szWhere, ydsql, EscapeSqlText(m.ptype));
            }

            // The chosen query and the order-by text fill the outer template.
            sql = string.Format(StringResources.GetString(5979279), ycsql, szOrderBy);

            dsReport = DtHelper.GetWebSQLHelper(m.cfdm).Query(ObjectTextFormatter.Format(sql));

            // Assigning through the list indexer does not grow the list, so the caller must pass a
            // list already long enough for both slots. The indexed row must also exist in the
            // table, or an exception is thrown.
            list[IntConstants.Get(280964)] = ObjectTextFormatter.Format(RowCellReader.Round(dsReport.Tables[IntConstants.Get(280968)].Rows[IntConstants.Get(280972)][StringResources.GetString(4556194)]));
            list[IntConstants.Get(280976)] = ObjectTextFormatter.Format(RowCellReader.Round(dsReport.Tables[IntConstants.Get(280980)].Rows[IntConstants.Get(280984)][StringResources.GetString(4556207)]));

            return dsReport.Tables[IntConstants.Get(280988)];
        }
        public override DataTable GetSaleDetaillxReport(GetPTypeHistorySaleReportObject m, ref List<string> list)
        {
            string outsql = string.Empty;
            string sql = string.Empty;
            string szWhere = string.Empty;
            string szOrderBy = string.Empty;
            DataSet dsReport = new DataSet();

            // The same two GetLimitTable calls as in the summary are made in reverse order, so the
            // limit texts appear in the opposite order.
            szWhere = szWhere + this.GetLimitTable(m.cfdm, StringResources.GetString(4292183), StringResources.GetString(4550172), m.shandh);
            szWhere = szWhere + this.GetLimitTable(m.cfdm, StringResources.GetString(4292255), StringResources.GetString(4292264), m.shandh);

            string[] fields = new string[IntConstants.Get(280992)];
            fields[IntConstants.Get(280996)] = StringResources.GetString(5976167);
            fields[IntConstants.Get(281000)] = EscapeSqlText(m.startDate);
            fields[IntConstants.Get(281004)] = StringResources.GetString(5976202);
            fields[IntConstants.Get(281008)] = EscapeSqlText(m.endDate);
            fields[IntConstants.Get(281012)] = StringResources.GetString(28787);
            outsql = string.Concat(fields);

            szOrderBy = szOrderBy + this.BuildColligateQuery(StringResources.GetString(4470025), StringResources.GetString(4556224), m.flag);

            if ((string.IsNullOrEmpty(m.prcode) ? 1 : 0) == IntConstants.Get(281016))
            {
                outsql = outsql + StringResources.GetString(5976239) + EscapeSqlText(m.prcode) + StringResources.GetString(396578);
            }
            if ((string.IsNullOrEmpty(m.stypes) ? 1 : 0) == IntConstants.Get(281020))
            {
                outsql = outsql + StringResources.GetString(5976282) + EscapeSqlText(m.stypes) + StringResources.GetString(396578);
            }
            if ((string.IsNullOrEmpty(m.ptype) ? 1 : 0) == IntConstants.Get(281024))
            {
                // Here ptype fills its own one-argument template instead of being concatenated
                // between fixed segments.
                outsql = outsql + SingleArgFormatter.Format(StringResources.GetString(5981893), EscapeSqlText(m.ptype));
            }

            // The outer template receives the limit text, the bill-type text from GetBillType, the
            // order-by text and the filter text, at the slots IntConstants gives.
            string format = StringResources.GetString(5981956);
            object[] args = new object[IntConstants.Get(281028)];
            args[IntConstants.Get(281032)] = szWhere;
            args[IntConstants.Get(281036)] = this.GetBillType(StringResources.GetString(63898), StringResources.GetString(5842325));
            args[IntConstants.Get(281040)] = szOrderBy;
            args[IntConstants.Get(281044)] = outsql;
            sql = string.Format(format, args);

            dsReport = DtHelper.GetWebSQLHelper(m.cfdm).Query(ObjectTextFormatter.Format(sql));

            // The same two totals as in the summary are read from the same two columns.
            list[IntConstants.Get(281048)] = ObjectTextFormatter.Format(RowCellReader.Round(dsReport.Tables[IntConstants.Get(281052)].Rows[IntConstants.Get(281056)][StringResources.GetString(4556194)]));
            list[IntConstants.Get(281060)] = ObjectTextFormatter.Format(RowCellReader.Round(dsReport.Tables[IntConstants.Get(281064)].Rows[IntConstants.Get(281068)][StringResources.GetString(4556207)]));

            return dsReport.Tables[IntConstants.Get(281072)];
        }

    }
}
