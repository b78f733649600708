/*
 * Builds a daily summary for push reports and a combined product query. GetReportFormPush parses
 * the date, falling back to now, then runs several summary queries through GetReportTable and
 * reads fixed cells with GetCellText. It also aggregates stock totals from GetStockReport and
 * fills one ReportFrmPushData. GetPTypeOnlineColligateData joins condition fragments, optionally
 * prefixes a count query, and returns the whole DataSet.
 */
using Model;
using Model.JsonClass;
using System;
using System.Data;
using System.Text;

using Newtonsoft.Json;
using Holders;


namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override ReportFrmPushData GetReportFormPush(string DbName, string LoginID, string Date)
        {
            DateTime dtNew;
            // DateTime.Parse uses the current culture. On failure, Date is replaced with now in
            // the resource format. A valid input keeps the caller's text unchanged for the queries
            // below.
            try
            {
                dtNew = DateTime.Parse(Date);
            }
            catch (Exception)
            {
                dtNew = DateTime.Now;
                Date = dtNew.ToString(StringResources.GetString(115449));
            }
            ReportFrmPushData rpfpd = new ReportFrmPushData();

            // The argument array holds only nulls, and string.Format writes each null as empty
            // text.
            string isalsfr = string.Format(StringResources.GetString(4797707), new object[IntConstants.Get(259396)]);
            DataTable dt = GetReportTable(DbName, isalsfr, IntConstants.Get(259400));
            // Each value is one cell read from the given row and column. ReportNewTotal and
            // ReportModifyTotal read the same column, with row indexes taken from separate
            // constants.
            rpfpd.ReportCount = GetCellText(dt, IntConstants.Get(259404), StringResources.GetString(4800737));
            rpfpd.ReportNewTotal = GetCellText(dt, IntConstants.Get(259408), StringResources.GetString(4800752));
            rpfpd.ReportModifyTotal = GetCellText(dt, IntConstants.Get(259412), StringResources.GetString(4800752));
            rpfpd.ReportAuditTotal = GetCellText(dt, IntConstants.Get(259416), StringResources.GetString(4800765));
            rpfpd.ReportDeleteTotal = GetCellText(dt, IntConstants.Get(259420), StringResources.GetString(4800778));

            string clctDPCollectSql = string.Format(StringResources.GetString(4800791), Date);
            DataTable dtCrosCont = GetReportTable(DbName, clctDPCollectSql, IntConstants.Get(259424));
            rpfpd.BuyBillCount = GetCellText(dtCrosCont, IntConstants.Get(259428), StringResources.GetString(4800737));
            rpfpd.BuyBillTotal = GetCellText(dtCrosCont, IntConstants.Get(259432), StringResources.GetString(4800752));
            rpfpd.BuyBillQty = GetCellText(dtCrosCont, IntConstants.Get(259436), StringResources.GetString(4802653));

            string numberOne = StringResources.GetString(22585);
            string numberTwo = StringResources.GetString(22585);
            GetStockReportRootObject stockReport = new GetStockReportRootObject();
            stockReport.DbName = DbName;
            stockReport.ReportType = StringResources.GetString(151408);
            stockReport.LoginID = LoginID;

            string str = "";
            string str2 = "";
            // The two ref strings are required by the signature, and their returned values are not
            // used.
            DataTable dtRevenueReport = this.GetStockReport(stockReport, ref str, ref str2);
            if (dtRevenueReport.Rows.Count > IntConstants.Get(259444))
            {
                numberOne = ObjectTextFormatter.Format(dtRevenueReport.Compute(StringResources.GetString(4802666), ""));
                numberTwo = ObjectTextFormatter.Format(dtRevenueReport.Compute(StringResources.GetString(4802683), ""));
            }
            rpfpd.StockQty = string.IsNullOrEmpty(numberOne) ? StringResources.GetString(22585) : numberOne;
            rpfpd.StockTotal = string.IsNullOrEmpty(numberTwo) ? StringResources.GetString(22585) : numberTwo;

            string clctDPCollectSql10 = string.Format(StringResources.GetString(4802704), Date);
            DataTable dtStockProof = GetReportTable(DbName, clctDPCollectSql10, IntConstants.Get(259448));
            rpfpd.LingliaoCount = GetCellText(dtStockProof, IntConstants.Get(259452), StringResources.GetString(4808650));
            rpfpd.LingliaoNewTotal = GetCellText(dtStockProof, IntConstants.Get(259456), StringResources.GetString(4808673));

            // Both values start as the default text, so ReportPd and RPDDPACount receive that
            // text.
            string otherValue = StringResources.GetString(22585);
            string otherValue2 = StringResources.GetString(22585);
            rpfpd.ReportPd = string.IsNullOrEmpty(otherValue) ? StringResources.GetString(22585) : otherValue;
            rpfpd.RPDDPACount = string.IsNullOrEmpty(otherValue2) ? StringResources.GetString(22585) : otherValue2;
            return rpfpd;
        }

        public override DataSet GetPTypeOnlineColligateData(GetPTypeImageRootListObject model)
        {
            string countSql = "";
            string totalCount = "";
            string drpReasonsSql = "";
            string otherSql = string.Empty;

            // If the Condition fragment is empty, PostWeb is built by BuildColligateQuery.
            // Otherwise PostWeb is appended as like-conditions with GetMoreLikes.
            otherSql = otherSql + this.BuildColligateQuery(StringResources.GetString(4470025), StringResources.GetString(4836708), model.Condition);

            if (string.IsNullOrEmpty(otherSql))
            {
                otherSql = otherSql + this.BuildColligateQuery(StringResources.GetString(4470025), StringResources.GetString(4836729), model.PostWeb);
            }
            else
            {
                otherSql = otherSql + this.GetMoreLikes(StringResources.GetString(4836729), model.PostWeb);
            }
            drpReasonsSql = drpReasonsSql + this.GetLimitTable(model.DbName, StringResources.GetString(4292183), StringResources.GetString(4836748), model.LoginID);

            // The count prefix is built only for an empty PriceType. It reads a single value,
            // trims it, and substitutes a resource text when the value is blank, then formats it
            // with PID into a second statement. PID must not be null, since both branches call
            // Replace on it.
            if (model.PriceType == "")
            {
                countSql = SingleArgFormatter.Format(StringResources.GetString(4836769), model.PriceType);
                totalCount = ObjectTextFormatter.Format(DtHelper.GetWebSQLHelper(model.DbName).GetSingle(countSql)).Trim();
                totalCount = (totalCount == "") ? StringResources.GetString(4714428) : totalCount;
                countSql = string.Format(StringResources.GetString(4836903), totalCount, model.PID.Replace(StringResources.GetString(18350), StringResources.GetString(4838005)));
            }
            else
            {
                countSql = "";
            }
            // The main query follows any prefix. Its PID replacement uses a different resource
            // text from the one in the prefix.
            countSql = countSql + string.Format(StringResources.GetString(4838016), drpReasonsSql + otherSql, model.PID.Replace(StringResources.GetString(18350), StringResources.GetString(64599)));
            return DtHelper.GetWebSQLHelper(model.DbName).Query(countSql);
        }

        private static DataTable GetReportTable(string dbName, string sql, int tableIndex)
        {
            // Throws if the result has fewer tables than tableIndex requires.
            return DtHelper.GetWebSQLHelper(dbName).Query(sql).Tables[tableIndex];
        }

        private static string GetCellText(DataTable table, int rowIndex, string columnName)
        {
            // Convert.ToString turns DBNull into empty text. A missing row or column throws
            // instead.
            return Convert.ToString(table.Rows[rowIndex][columnName]);
        }
    }
}
