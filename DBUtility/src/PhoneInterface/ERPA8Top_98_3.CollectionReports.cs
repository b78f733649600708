/*
 * Builds two collection reports as SQL assembled from StringResources entries. Each runs through
 * DtHelper.GetWebSQLHelper(unitid).Query after ObjectTextFormatter.Format and returns the DataSet.
 * Both derive the same department, payer phone and account filters, plus three GetLimitTable
 * fragments keyed on unitid and printno. They then join a nine-part template and fill it with
 * string.Format. The second also picks a fragment by session type and adds a department
 * restriction.
 */
using System.Data;
using Model.JsonClass;
using Holders;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override DataSet GetCollectionTotalDetailReport(GetCollectionTotalSumReportObj back)
        {
            string files = string.Empty;
            string deptfilter = "";
            string revaccountfilter = string.Empty;
            string period = string.Empty;
            string revsessionfilter = "";
            string retsessionfilter = "";
            string retprintfilter = "";

            // The department filter needs both deptno and deptsyslv. Both have single quotes
            // doubled before being placed between resource fragments.
            if (!string.IsNullOrEmpty(back.deptno) && !string.IsNullOrEmpty(back.deptsyslv))
            {
                string[] parts = new string[6];
                parts[0] = deptfilter;
                parts[1] = StringResources.GetString(4665221);
                parts[2] = back.deptno.Replace("'", "''");
                parts[3] = StringResources.GetString(4665310);
                parts[4] = back.deptsyslv.Replace("'", "''");
                parts[5] = StringResources.GetString(28787);
                deptfilter = string.Concat(parts);
            }

            // The payer phone condition comes from GetMoreLikes with a resource text and is
            // appended to deptfilter.
            if (!string.IsNullOrEmpty(back.payertel))
            {
                deptfilter = string.Concat(deptfilter, this.GetMoreLikes(StringResources.GetString(4665401), back.payertel));
            }

            // An account number filters in two places: it is appended to deptfilter and placed
            // alone in revaccountfilter, which fills slot {1}.
            if (!string.IsNullOrEmpty(back.accountno))
            {
                deptfilter = string.Concat(deptfilter, StringResources.GetString(4665422), back.accountno.Replace("'", "''"), StringResources.GetString(396578));
                revaccountfilter = string.Concat(revaccountfilter, StringResources.GetString(4665469), back.accountno.Replace("'", "''"), StringResources.GetString(160663));
            }

            // The period fragment is set only when revsession equals this resource value;
            // otherwise slot {2} receives an empty string.
            if (back.revsession == StringResources.GetString(22585))
            {
                period = string.Format(StringResources.GetString(4665510));
            }

            // retsessionfilter is spliced into the template twice, at parts 5 and 7, so both
            // places carry the same limit.
            retsessionfilter = string.Concat(retsessionfilter, this.GetLimitTable(back.unitid, StringResources.GetString(4292149), StringResources.GetString(4665850), back.printno));
            revsessionfilter = string.Concat(revsessionfilter, this.GetLimitTable(back.unitid, StringResources.GetString(4440967), StringResources.GetString(4651912), back.printno));
            retprintfilter = string.Concat(retprintfilter, this.GetLimitTable(back.unitid, StringResources.GetString(4292367), StringResources.GetString(4665867), back.printno));

            string[] sqlParts = new string[9];
            sqlParts[0] = StringResources.GetString(4665888);
            sqlParts[1] = revsessionfilter;
            sqlParts[2] = StringResources.GetString(4666546);
            sqlParts[3] = retprintfilter;
            sqlParts[4] = StringResources.GetString(4667772);
            sqlParts[5] = retsessionfilter;
            sqlParts[6] = StringResources.GetString(4669044);
            sqlParts[7] = retsessionfilter;
            sqlParts[8] = StringResources.GetString(4669934);
            // The three filters fill slots {0} to {2}. The GetLimitTable output and resource text
            // form the format string itself, so any brace in them is parsed by string.Format.
            files = string.Format(string.Concat(sqlParts), deptfilter, revaccountfilter, period);
            return DtHelper.GetWebSQLHelper(back.unitid).Query(ObjectTextFormatter.Format(files));
        }

        public override DataSet GetATypeGatherListReport(GetCollectionTotalSumReportObj back)
        {
            var s = string.Empty;
            string deptfilter = "";
            string revaccountfilter = string.Empty;
            string period = string.Empty;
            string revsessionfilter = "";
            string retsessionfilter = "";
            string retprintfilter = "";
            string sessiontype = string.Empty;
            // This initial value is always replaced below, because the session-type checks end in
            // an else.
            string cxzscj = StringResources.GetString(4670280);

            if (!string.IsNullOrEmpty(back.deptno) && !string.IsNullOrEmpty(back.deptsyslv))
            {
                string[] parts = new string[6];
                parts[0] = deptfilter;
                parts[1] = StringResources.GetString(4665221);
                parts[2] = back.deptno.Replace("'", "''");
                parts[3] = StringResources.GetString(4665310);
                parts[4] = back.deptsyslv.Replace("'", "''");
                parts[5] = StringResources.GetString(28787);
                deptfilter = string.Concat(parts);
            }

            if (!string.IsNullOrEmpty(back.payertel))
            {
                deptfilter = string.Concat(deptfilter, this.GetMoreLikes(StringResources.GetString(4665401), back.payertel));
            }

            if (!string.IsNullOrEmpty(back.accountno))
            {
                deptfilter = string.Concat(deptfilter, StringResources.GetString(4665422), back.accountno.Replace("'", "''"), StringResources.GetString(396578));
                revaccountfilter = string.Concat(revaccountfilter, StringResources.GetString(4665469), back.accountno.Replace("'", "''"), StringResources.GetString(160663));
            }

            if (back.revsession == StringResources.GetString(22585))
            {
                period = StringResources.GetString(4670305);
            }

            // GetSessionType chooses the fragment for slot {3}: one for each of two compared
            // session types, and a third for any other value.
            sessiontype = GetSessionType(back.unitid);
            if (sessiontype == StringResources.GetString(330787))
            {
                cxzscj = StringResources.GetString(4670429);
            }
            else if (sessiontype == StringResources.GetString(4670390))
            {
                cxzscj = StringResources.GetString(4670458);
            }
            else
            {
                cxzscj = StringResources.GetString(4670523);
            }

            // A non-empty result from GetDepartmentnoAndName is wrapped between two resource
            // fragments and appended to deptfilter.
            string departnoname = GetDepartmentnoAndName(back.unitid);
            if (!string.IsNullOrEmpty(departnoname))
            {
                deptfilter = string.Concat(deptfilter, StringResources.GetString(4670552), departnoname, StringResources.GetString(23163));
            }

            retsessionfilter = string.Concat(retsessionfilter, this.GetLimitTable(back.unitid, StringResources.GetString(4292149), StringResources.GetString(4665850), back.printno));
            revsessionfilter = string.Concat(revsessionfilter, this.GetLimitTable(back.unitid, StringResources.GetString(4440967), StringResources.GetString(4651912), back.printno));
            retprintfilter = string.Concat(retprintfilter, this.GetLimitTable(back.unitid, StringResources.GetString(4292367), StringResources.GetString(4665867), back.printno));

            string[] sqlParts = new string[9];
            sqlParts[0] = StringResources.GetString(4670593);
            sqlParts[1] = revsessionfilter;
            sqlParts[2] = StringResources.GetString(4671361);
            sqlParts[3] = retprintfilter;
            sqlParts[4] = StringResources.GetString(4674123);
            sqlParts[5] = retsessionfilter;
            sqlParts[6] = StringResources.GetString(4675433);
            sqlParts[7] = retsessionfilter;
            sqlParts[8] = StringResources.GetString(4676245);
            string template = string.Concat(sqlParts);

            object[] args = new object[4];
            args[0] = deptfilter;
            args[1] = revaccountfilter;
            args[2] = period;
            args[3] = cxzscj;
            // Here the template takes four arguments, with cxzscj as {3}. The three limit
            // fragments sit in the same positions as in the detail report.
            s = string.Format(template, args);
            return DtHelper.GetWebSQLHelper(back.unitid).Query(ObjectTextFormatter.Format(s));
        }
    }
}
