/*
 * Gathers figures for a phone client's pushed report form and an employee sales and collection
 * report, reading from the database that DbName names through EatStorageHelper. GetReportFormPush
 * checks the date, runs three date-formatted queries and reads fields from the first row of each.
 * It also calls GetStockReport and totals two of its columns with DataTable.Compute. IsAudit tells
 * whether a query for a bill type returns any rows. GetEmpSaleCollectionReport runs a
 * parameterized query, sums three totals across its rows and hands them back through ref strings.
 */
using System;
using System.Text;
using DBUtility;
using Model;
using System.Data.SqlClient;
using System.Data;
using Model.JsonClass;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        /// Each field of the result is a string taken from the first row of a query result; Rows[0]
        /// throws when a query returns no rows.
        /// </summary>
        public override ReportFrmPushData GetReportFormPush(string DbName, string LoginID, string Date)
        {
            // Date is only checked here and the parsed value is thrown away, so a valid Date goes
            // into the queries unchanged. If parsing fails, for example "abc", Date becomes the
            // current time formatted by a resource pattern.
            try
            {
                DateTime dt = Convert.ToDateTime(Date);
            }
            catch (Exception)
            {
                DateTime ndt = DateTime.Now;
                Date = ndt.ToString(StringResources.GetString(115449));
            }
            ReportFrmPushData rpt = new ReportFrmPushData();
            // The date is put into the SQL text by string.Format rather than passed as a
            // parameter.
            string cmd1 = string.Format(StringResources.GetString(7258419), Date);
            DataTable dt1 = new EatStorageHelper().GetDbHelper(DbName).Query(cmd1).Tables[0];
            rpt.SumTurnoverAmt = dt1.Rows[0][StringResources.GetString(4800737)].ToString();
            rpt.SumSaleTurnoverPerm = dt1.Rows[0][StringResources.GetString(4800752)].ToString();
            rpt.SumPurchaseInvPerm = dt1.Rows[0][StringResources.GetString(4800752)].ToString();
            rpt.SumPurchaseTurnoverPerm = dt1.Rows[0][StringResources.GetString(4800765)].ToString();
            rpt.SumSalePerm = dt1.Rows[0][StringResources.GetString(4800778)].ToString();

            string cmd2 = string.Format(StringResources.GetString(7261275), Date);
            DataTable dt2 = new EatStorageHelper().GetDbHelper(DbName).Query(cmd2).Tables[0];
            rpt.BeginOweAmt = dt2.Rows[0][StringResources.GetString(4800737)].ToString();
            rpt.BeginPreAmt = dt2.Rows[0][StringResources.GetString(4800752)].ToString();
            rpt.CurMonthSaleTotal = dt2.Rows[0][StringResources.GetString(4802653)].ToString();

            // Default values, kept when the stock report returns no rows.
            string stockQty = StringResources.GetString(22585);
            string stockAmt = StringResources.GetString(22585);
            DataTable dtStock = new DataTable();
            GetStockReportRootObject stockRoot = new GetStockReportRootObject();
            stockRoot.DbName = DbName;
            stockRoot.QueryType = StringResources.GetString(151408);
            stockRoot.LoginID = LoginID;
            string stockMsg = "";
            string stockCount = "";
            // stockMsg and stockCount are filled by GetStockReport but not read afterwards.
            dtStock = GetStockReport(stockRoot, ref stockMsg, ref stockCount);
            if (dtStock.Rows.Count > 0)
            {
                // An empty filter makes Compute aggregate over every row; a DBNull result turns
                // into an empty string, which the checks below replace with the default.
                stockQty = dtStock.Compute(StringResources.GetString(4802666), "").ToString();
                stockAmt = dtStock.Compute(StringResources.GetString(4802683), "").ToString();
            }
            rpt.EndOweAmt = string.IsNullOrEmpty(stockQty) ? StringResources.GetString(22585) : stockQty;
            rpt.EndPreAmt = string.IsNullOrEmpty(stockAmt) ? StringResources.GetString(22585) : stockAmt;

            string cmd3 = string.Format(StringResources.GetString(7263135), Date);
            DataTable dt3 = new EatStorageHelper().GetDbHelper(DbName).Query(cmd3).Tables[0];
            rpt.PosPreBalance = dt3.Rows[0][StringResources.GetString(4808650)].ToString();
            rpt.PosPayInAmt = dt3.Rows[0][StringResources.GetString(4808673)].ToString();

            string auditAmt = StringResources.GetString(22585);
            string warningNum = StringResources.GetString(22585);
            rpt.UnirreDocAuditAmt = string.IsNullOrEmpty(auditAmt) ? StringResources.GetString(22585) : auditAmt;
            rpt.QtyWarningProdNum = string.IsNullOrEmpty(warningNum) ? StringResources.GetString(22585) : warningNum;

            return rpt;
        }

        public override bool IsAudit(string DbName, string Billtype)
        {
            DataTable dtRESTDOCAudit = new DataTable();
            // A null Billtype becomes empty and each single quote is doubled so the value stays
            // inside a quoted SQL literal, so O'Neil becomes O''Neil.
            string cmd = string.Format(StringResources.GetString(4759014), (Billtype ?? "").Replace("'", "''"), StringResources.GetString(4759107));
            dtRESTDOCAudit = new EatStorageHelper().GetDbHelper(DbName).Query(cmd, dtRESTDOCAudit);
            // True as soon as at least one row matches.
            if (dtRESTDOCAudit.Rows.Count > 0) return true;
            else return false;
        }
        /// <summary>
        /// Returns the query rows and writes the three totals as strings. On any exception it
        /// returns an empty table and leaves the ref arguments unchanged, because they are assigned
        /// only after the loop finishes.
        /// </summary>
        public override DataTable GetEmpSaleCollectionReport(EmpSaleCollectionReportModel escrm, ref string SumSaleTotal, ref string SumCollectionTotal,ref string SumARTotal)
        {
            DataTable dt = new DataTable();
            try
            {
                // The last parameter gets a resource value when EmpID equals the resource default,
                // and an empty string otherwise.
                System.Data.IDataParameter[] cmd = new System.Data.IDataParameter[8] { new SqlParameter(StringResources.GetString(4787845), escrm.DateS),
                    new SqlParameter(StringResources.GetString(4492261), escrm.DateE),
                    new SqlParameter(StringResources.GetString(4492282), escrm.ShopID),
                    new SqlParameter(StringResources.GetString(4787862), escrm.CreateBy),
                    new SqlParameter(StringResources.GetString(4787881), escrm.Auditor),
                    new SqlParameter(StringResources.GetString(4787900), StringResources.GetString(270864)),
                    new SqlParameter(StringResources.GetString(4787919), escrm.Remark),
                    new SqlParameter(StringResources.GetString(4787940), escrm.EmpID == StringResources.GetString(22585) ? StringResources.GetString(4739180) : "")};

                dt = new EatStorageHelper().GetDbHelper(escrm.DbName).Query(StringResources.GetString(4787959), cmd, dt);

                decimal SumSaleTotal1 = 0M;
                decimal SumCollectionTotal1 = 0M;
                decimal SumARTotal1=0M;
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Each cell goes through its string form, so a DBNull cell gives "" and
                        // Convert.ToDecimal throws, which sends the whole call to the catch.
                        SumSaleTotal1 += Convert.ToDecimal(dt.Rows[i][StringResources.GetString(4788036)].ToString());
                       
                        // The collection total adds two columns per row, so 100 and 20.5 add
                        // 120.5.
                        SumCollectionTotal1 += Convert.ToDecimal(dt.Rows[i][StringResources.GetString(4788055)].ToString()) + Convert.ToDecimal(dt.Rows[i][StringResources.GetString(4788074)].ToString());
                        SumARTotal1 += Convert.ToDecimal(dt.Rows[i][StringResources.GetString(4788093)].ToString());
                       

                    }
                }

                // When there are no rows, each total is written as "0".
                SumSaleTotal = SumSaleTotal1.ToString();
                SumARTotal = SumARTotal1.ToString();
                SumCollectionTotal = SumCollectionTotal1.ToString();

                return dt;
            }
            catch (Exception)
            {
                return new DataTable();
            }
        }
    }
}
