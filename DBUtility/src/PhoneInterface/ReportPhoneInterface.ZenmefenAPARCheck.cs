/*
 * Builds and runs the receivables and payables check queries against the company database chosen
 * by DBName. ZENMEFENGetAPARCheckReport builds an optional WHERE fragment from the model's dates,
 * org, search code and report type. It fills that fragment into a stored SQL template, returns the
 * result table and sets two totals through GetAPARTotalTable.
 * ZENMEFENGetAPARCheckBillHeadOfPTypeBill runs a header query and a detail query, then packs the
 * header fields and the detail table into one dictionary. Both methods pass user text through
 * EscapeSqlText before splicing it into SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility;
using Model;
using Holders;


namespace DBUtility.PhoneInterface
{

    partial class ReportPhoneInterface : BasePhoneInterface
    {

        /// <summary>
        /// 应收应付关账工具-企业应收应付对账表格
        /// </summary>

        public override DataTable ZENMEFENGetAPARCheckReport(Model.GetAPARStrModel.ZENMEFENGetAPARCheckReport Model, ref string ResCode, ref string ResMessage, ref string BeforeApArTotal, ref string SumApArTotal)
        {
            // Starts empty, so with no filters set the template receives an empty fragment.
            string Where = "";

            // The date range is added only when both ends are given; a single date adds no date
            // condition.
            if (!string.IsNullOrEmpty(Model.BeginDate) && !string.IsNullOrEmpty(Model.SearchDate))
            {
                // Slot 0 carries the fragment built so far, so the pieces join in order: resource
                // text, begin date, resource text, search date, closing text.
                string[] Para = new string[6];
                Para[0] = Where;
                Para[1] = StringResources.GetString(6535870);
                Para[2] = EscapeSqlText(Model.BeginDate);
                Para[3] = StringResources.GetString(6535959);
                Para[4] = EscapeSqlText(Model.SearchDate);
                Para[5] = StringResources.GetString(28787);

                Where = String.Concat(Para);
            }
            // Each later filter appends to what is already built, so the clauses appear in the SQL
            // in the order of these checks.
            if (!string.IsNullOrEmpty(Model.OrgID))
            {
                Where = string.Concat(Where, StringResources.GetString(6536050), EscapeSqlText(Model.OrgID), StringResources.GetString(28787));
            }
            if (!string.IsNullOrEmpty(Model.SearchCode))
            {
                Where = string.Concat(Where, StringResources.GetString(5374484), EscapeSqlText(Model.SearchCode), StringResources.GetString(28787));
            }

            // ReportType is matched exactly and case-sensitively; any other value, including null,
            // adds no type clause.
            if (Model.ReportType == "CW112")
            {
                Where += StringResources.GetString(6536103);
            }
            else if (Model.ReportType == "CW113")
            {
                Where += StringResources.GetString(6536196);
            }
            else if (Model.ReportType == "CW114")
            {
                Where += StringResources.GetString(6536478);
            }

            // The assembled fragment fills the template's first format slot.
            string sql = String.Format(StringResources.GetString(6536704), Where);

            // Only the first result table is returned to the caller.
            DataTable dt = new DbHelperFactory().GetDbHelper(Model.DBName).Query(sql).Tables[0];

            // Both totals are requested with the fixed type "CW112" whatever ReportType is, and an
            // empty result becomes the text 0.00.
            DataTable totalTable = GetAPARTotalTable(Model.DBName, Model.BeginDate, Model.SearchDate, Model.OrgID, "CW112");
            if (totalTable.Rows.Count > 0)
            {
                BeforeApArTotal = totalTable.Rows[0][0].ToString();
            }
            else
            {
                BeforeApArTotal = "0.00";
            }

            #region 累计合计
            // With an empty SearchDate the argument is a null string, which Convert.ToDateTime
            // turns into DateTime.MinValue. Otherwise the date is parsed with the current culture.
            // Either way one day is added, so a search date D passes D plus one day at midnight as
            // the begin date, with D still as the end date.
            DateTime sumDate = Convert.ToDateTime(string.IsNullOrEmpty(Model.SearchDate) ? null : Model.SearchDate);
            sumDate = sumDate.AddDays(1);
            totalTable = GetAPARTotalTable(Model.DBName, sumDate.ToString(), Model.SearchDate, Model.OrgID, "CW112");
            if (totalTable.Rows.Count > 0)
            {
                SumApArTotal = totalTable.Rows[0][0].ToString();
            }
            else
            {
                SumApArTotal = "0.00";
            }
            #endregion
            return dt;
        }


        /// <summary>
        /// Needs the header query to return at least one row, since values are read from Rows[0],
        /// and each looked-up column must exist in that row.
        /// </summary>
        public override Dictionary<string, object> ZENMEFENGetAPARCheckBillHeadOfPTypeBill(Model.GetAPARStrModel.ZENMEFENGetAPARCheckBillHeadOfPTypeBill Model, ref string ResCode, ref string ResMessage)
        {
            Dictionary<string, object> dicRes = new Dictionary<string, object>();

            string sql = string.Format(StringResources.GetString(6539596), EscapeSqlText(Model.SearchDate), EscapeSqlText(Model.SearchCode));
            DataTable dt = new DbHelperFactory().GetDbHelper(Model.DBName).Query(sql).Tables[0];

            // The detail query's second slot takes a condition that Sql.GetCheckApArStrSqlWhereOrg
            // builds from the search code and database name.
            sql = string.Format(StringResources.GetString(6542730), EscapeSqlText(Model.SearchDate), Sql.GetCheckApArStrSqlWhereOrg(Model.SearchCode, Model.DBName));
            DataTable detailTable = new DbHelperFactory().GetDbHelper(Model.DBName).Query(sql).Tables[0];

            // Fourteen resource IDs name the header columns. Each resolved text is both the column
            // that is read and the dictionary key, so two IDs that resolve to the same text would
            // make Add throw.
            int[] totalKeyIds = new int[]
            {
                5381777, 1314375, 119713, 1522254, 119743, 5381800, 5381821,
                5381844, 5381871, 5381892, 5381911, 5381938, 4440836, 359048
            };
            foreach (int keyId in totalKeyIds)
            {
                string key = StringResources.GetString(keyId);
                dicRes.Add(key, dt.Rows[0][key].ToString());
            }

            // The detail table is stored as an object under its own key, after the header strings.
            dicRes.Add(StringResources.GetString(5381969), detailTable);
            return dicRes;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, e.g. it's
        /// becomes it''s; null comes back as null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
