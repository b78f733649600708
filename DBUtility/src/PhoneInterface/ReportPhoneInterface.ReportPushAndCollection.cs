/*
 * Builds report data for the phone interface against one named database. It produces a daily push
 * summary from several queries plus the stock report, checks a bill type's audit setting, and runs
 * an employee sales-and-collection report whose column totals come back through ref parameters.
 * Every database call gets its connection by passing DbName through DbHelper.ChsToEn together with
 * the shared connection from DBSet.Instance. The push summary depends on GetStockReport for its
 * stock figures, and the red-account method always throws.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Holders;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        public override Model.JsonClass.ReportFrmPushData GetReportFormPush(string DbName, string LoginID, string Date)
        {
            #region /*******传入时间参数跨区问题******/
            // The parsed value is discarded; the try only tests whether Date converts to a
            // DateTime, and on failure Date is replaced with the current time formatted by a
            // resource pattern so the later queries still receive a date.
            try
            {
                DateTime SJ = Convert.ToDateTime(Date);
            }
            catch
            {
                DateTime Date1 = DateTime.Now;
                Date = Date1.ToString(StringResources.GetString(115449));
            }
            #endregion

            Model.JsonClass.ReportFrmPushData rp = new Model.JsonClass.ReportFrmPushData();

            // Each summary query substitutes Date into a resource SQL template and reads only the
            // first row of the first table, so a query returning no rows throws here.
            string strSql1 = string.Format(StringResources.GetString(6175233), Date);
            DataTable dt1 = DBHelper.Select(DbHelper.ChsToEn(DBSet.Instance.GetDBConn(), DbName), strSql1).Tables[0];
            rp.ReportCount = dt1.Rows[0][StringResources.GetString(4800737)].ToString();
            rp.ReportNewTotal = dt1.Rows[0][StringResources.GetString(4800752)].ToString();
            rp.ReportModifyTotal = dt1.Rows[0][StringResources.GetString(4800752)].ToString();
            rp.ReportAuditTotal = dt1.Rows[0][StringResources.GetString(4800765)].ToString();
            rp.ReportDeleteTotal = dt1.Rows[0][StringResources.GetString(4800778)].ToString();

            string strSql2 = string.Format(StringResources.GetString(6178055), Date);
            DataTable dt2 = DBHelper.Select(DbHelper.ChsToEn(DBSet.Instance.GetDBConn(), DbName), strSql2).Tables[0];
            rp.BuyBillCount = dt2.Rows[0][StringResources.GetString(4800737)].ToString();
            rp.BuyBillTotal = dt2.Rows[0][StringResources.GetString(4800752)].ToString();
            rp.BuyBillQty = dt2.Rows[0][StringResources.GetString(4802653)].ToString();

            // Stock figures start at a resource default and are overwritten only when the stock
            // report returns at least one row.
            string stockQty = StringResources.GetString(22585);
            string stockTotal = StringResources.GetString(22585);
            DataTable dtStock = new DataTable();
            Model.JsonClass.GetStockReportRootObject stock = new Model.JsonClass.GetStockReportRootObject();
            stock.DbName = DbName;
            stock.ReportType = StringResources.GetString(151408);
            stock.LoginID = LoginID;
            string sumQty = "";
            string sumTotal = "";
            // sumQty and sumTotal are filled by GetStockReport but not read here; the totals are
            // instead recomputed with DataTable.Compute over the returned rows.
            dtStock = GetStockReport(stock, ref sumQty, ref sumTotal);
            if (dtStock.Rows.Count > 0)
            {
                stockQty = dtStock.Compute(StringResources.GetString(4802666), "").ToString();
                stockTotal = dtStock.Compute(StringResources.GetString(4802683), "").ToString();
            }
            // If the computed value converts to an empty string, the same resource default used
            // above is substituted.
            rp.StockQty = string.IsNullOrEmpty(stockQty) ? StringResources.GetString(22585) : stockQty;
            rp.StockTotal = string.IsNullOrEmpty(stockTotal) ? StringResources.GetString(22585) : stockTotal;

            string strSql3 = string.Format(StringResources.GetString(6179801), Date);
            DataTable dt3 = DBHelper.Select(DbHelper.ChsToEn(DBSet.Instance.GetDBConn(), DbName), strSql3).Tables[0];
            rp.LingliaoCount = dt3.Rows[0][StringResources.GetString(4808650)].ToString();
            rp.LingliaoNewTotal = dt3.Rows[0][StringResources.GetString(4808673)].ToString();

            string pdCount = StringResources.GetString(22585);
            string diffTotal = StringResources.GetString(22585);
            rp.ReportPd = string.IsNullOrEmpty(pdCount) ? StringResources.GetString(22585) : pdCount;
            rp.RPDDPACount = string.IsNullOrEmpty(diffTotal) ? StringResources.GetString(22585) : diffTotal;

            return rp;
        }

        public override bool IsAudit(string DbName, string Billtype)
        {
            DataTable dt = new DataTable();
            string ssql = "SELECT IsAudit FROM {0} WHERE BillType='{1}' AND ModuleID='{2}'";
            // Single quotes in Billtype are doubled so the value stays inside its SQL string
            // literal, and a null Billtype becomes an empty string.
            ssql = string.Format(ssql, "sysbilltableset", (Billtype ?? "").Replace("'", "''"), "14");

            dt = DBHelper.Select(DbHelper.ChsToEn(DBSet.Instance.GetDBConn(), DbName), ssql, dt);

            //封装那在审核，则允许修改
            if (Function.Common.ConvertToInt32(dt.Rows.Count) <= 0)
            {
                // Only the row count decides the result: no matching setting row gives true, and
                // any matching row gives false, whatever its IsAudit value is.
                return true;
            }
            else
            {
                return false;
            }

        }
        public override DataTable GetEmpSaleCollectionReport(Model.JsonClass.EmpSaleCollectionReportModel escrm, ref string SumSaleTotal, ref string SumCollectionTotal, ref string SumARTotal)
        {
            DataTable dt = new DataTable();
            try
            {
                // Eight input parameters go to the stored procedure; PageSize and Index are passed
                // through unchanged.
                IDataParameter[] pms = DBHelper.MakeParameter(8);
                pms[0] = DBHelper.MakeInParam("@Date1", escrm.Date1);
                pms[1] = DBHelper.MakeInParam("@Date2", escrm.Date2);
                pms[2] = DBHelper.MakeInParam(StringResources.GetString(4492282), escrm.BTypeID);
                pms[3] = DBHelper.MakeInParam(StringResources.GetString(4787862), escrm.ETypeID);
                pms[4] = DBHelper.MakeInParam(StringResources.GetString(4787881), escrm.PageSize);
                pms[5] = DBHelper.MakeInParam(StringResources.GetString(6182535), escrm.Index);
                pms[6] = DBHelper.MakeInParam(StringResources.GetString(4787919), escrm.Remark);
                // @EID gets a resource value only when EmpType equals the same resource string
                // used as a default elsewhere in this class; any other EmpType, including null,
                // sends an empty string.
                pms[7] = DBHelper.MakeInParam("@EID", escrm.EmpType == StringResources.GetString(22585) ? StringResources.GetString(4739180) : "");
                dt = DBHelper.RunP(DbHelper.ChsToEn(DBSet.Instance.GetDBConn(), escrm.DbName), "mdp_YWY_GetEmpSaleCollectionReport", pms, dt);

                decimal saletotal = 0;
                decimal ARTotal = 0;
                decimal totalAmount = 0;
                // Totals add the saleTotal, ARTotal and totalAmount of every returned row. For
                // example, rows with saleTotal 100.50 and 20 give SumSaleTotal "120.50". With no
                // rows, each total stays 0 and the outputs become "0".
                if (Function.Common.ConvertToInt32(dt.Rows.Count) > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        saletotal = saletotal + Function.Common.ConvertToDecimal(dt.Rows[i]["saleTotal"].ToString());
                        ARTotal = ARTotal + Function.Common.ConvertToDecimal(dt.Rows[i]["ARTotal"].ToString());
                        totalAmount = totalAmount + Function.Common.ConvertToDecimal(dt.Rows[i]["totalAmount"].ToString());
                    }
                }
                SumSaleTotal = saletotal.ToString();
                SumARTotal = ARTotal.ToString();
                // totalAmount is the value returned as SumCollectionTotal.
                SumCollectionTotal = totalAmount.ToString();
                return dt;
            }
            catch (Exception ex)
            {
                // Any failure, including a missing column during summation, returns null. The ref
                // outputs are assigned only after the loop, so on failure they keep the caller's
                // values.
                return null;
            }
        }
        public override void GraspBillRedAccount(Model.JsonClass.GraspBillRedAccountModel gbram, ref string Success, ref string MsgType, ref string Detail)
        {
            // Throws on every call, so callers never receive Success, MsgType or Detail values
            // from this method.
            throw new Exception("款宝3.1.0接口不支持R3冲账功能");
        }
    }
}
