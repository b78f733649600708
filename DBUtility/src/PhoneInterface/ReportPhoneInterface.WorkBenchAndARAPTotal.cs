/*
 * Gathers report data for the phone interface from the database named by the request. The
 * workbench method runs one batch query and copies a single value from each of several result
 * tables into a string-keyed dictionary. The receivables/payables method reads one JXC_ARAPTotal
 * row into a PrintARAP and passes it to GetEntPrintTitle for the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using Model;
using Model.JsonClass;


     
     namespace DBUtility.PhoneInterface{
    internal partial class ReportPhoneInterface: BasePhoneInterface
    {



        /// <summary>
        /// 获得工作台B类常用信息
        /// </summary>
        public override Dictionary<string, object> GetWorkBenchBTypeColligateData(GetWorkBenchBTypeColligateDataObject m)
        {
            DataSet ds = new DataSet();
            Dictionary<string, object> data = new Dictionary<string, object>();
            string Top = string.Empty;
            Top = string.Format("BENCHB_DEFAULT_TIME_RANGE", m.queryDate);
            // The result must hold at least 18 tables, because table 17 is read below; tables 1,
            // 2, 9, 10 and 13 to 16 are never read here.
            ds = Holders.DtHelper.GetWebSQLHelper(m.DbName).Query(Top.ToString());
            
            
            string TotalAmount = "DSBARQCW_TOTAL_Amount";
            // An empty first table gives an empty string, and a database null also becomes an
            // empty string through ToString.
            var Amount = ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0][TotalAmount] : "";
            data.Add(TotalAmount, Amount.ToString());
            
            // Each count follows the same pattern: the first row's column as text, or "" when that
            // table has no rows.
            data.Add("YCZ_COUNT", ds.Tables[3].Rows.Count > 0 ? ds.Tables[3].Rows[0]["YCZ_COUNT"].ToString() : "");
            data.Add("XT_COUNT", ds.Tables[4].Rows.Count > 0 ? ds.Tables[4].Rows[0]["XT_COUNT"].ToString() : "");
            data.Add("CGD_COUNT", ds.Tables[5].Rows.Count > 0 ? ds.Tables[5].Rows[0]["CGD_COUNT"].ToString() : "");

            data.Add("XSDD_COUNT", ds.Tables[6].Rows.Count > 0 ? ds.Tables[6].Rows[0]["XSDD_COUNT"].ToString() : "");
            data.Add("XSSN_COUNT", ds.Tables[7].Rows.Count > 0 ? ds.Tables[7].Rows[0]["XSSN_COUNT"].ToString() : "");
            data.Add("XSD_COUNT", ds.Tables[8].Rows.Count > 0 ? ds.Tables[8].Rows[0]["XSD_COUNT"].ToString() : "");

            data.Add("CGDD_COUNT", ds.Tables[11].Rows.Count > 0 ? ds.Tables[11].Rows[0]["CGDD_COUNT"].ToString() : "");
            data.Add("CGTH_COUNT", ds.Tables[12].Rows.Count > 0 ? ds.Tables[12].Rows[0]["CGTH_COUNT"].ToString() : "");
            // This entry stores the whole DataTable rather than a string, so callers must handle
            // mixed value types.
            data.Add("JXCBJLR", ds.Tables[17]);
            return data;
        }

        public override Dictionary<string, object> GetBTypeLendPTypeReport(GetBTypeLendPTypeReportObject m)
        {
            throw new NotSupportedException();
        }

        public override object GetARAPTotal(string DBName, string BillNumberID, string BillType)
        {
            // A null bill number becomes an empty string, and single quotes are doubled so the
            // value stays inside the SQL literal.
            string sql = string.Format("select top 1 * from JXC_ARAPTotal where BillNumberID='{0}' ", (BillNumberID ?? "").Replace("'", "''"));
            var query = Holders.DtHelper.GetWebSQLHelper(DBName).Query(sql);
            Model.PrintARAP info = null;
            // Only the first row is used, since the query takes top 1.
            if (Convert.ToInt32(query.Tables[0].Rows.Count) > 0)
            {
                Model.PrintARAP print = new Model.PrintARAP();
                print.BillNumberID = BillNumberID;
                print.DBName = DBName;
                print.CompName = "";
                print.BillType = BillType;
                // Convert.ToString turns a database null into an empty string, so missing columns
                // print blank instead of throwing.
                print.Address = Convert.ToString(query.Tables[0].Rows[0]["Address"]);
                print.BillType = Convert.ToString(query.Tables[0].Rows[0]["BillTypeID"]);
                print.BillDate = Convert.ToString(query.Tables[0].Rows[0]["BillDate"]);
                print.ClearEnd = Convert.ToString(query.Tables[0].Rows[0]["ClearEnd"]);
                print.AMount = Convert.ToString(query.Tables[0].Rows[0]["FAmount"]);
                print.AmountARAP = Convert.ToString(query.Tables[0].Rows[0]["FAmountPayOrg"]);

                print.AmountRClearEnd = Convert.ToString(query.Tables[0].Rows[0]["AmountRClearEnd"]);
                print.AmountPClearEnd = Convert.ToString(query.Tables[0].Rows[0]["AmountPClearEnd"]);

                print.CleanSum = Convert.ToString(query.Tables[0].Rows[0]["FPay"]);
                print.Coupon = Convert.ToString(query.Tables[0].Rows[0]["FCashDiscount"]);
                print.OtherExpenses = Convert.ToString(query.Tables[0].Rows[0]["OtherMoney"]);
                print.OtherRevenue = Convert.ToString(query.Tables[0].Rows[0]["OtherIncome"]);
                print.AwardCosting = Convert.ToString(query.Tables[0].Rows[0]["BonusCostsMoney"]);
                print.AwardRevenue = Convert.ToString(query.Tables[0].Rows[0]["BonusIncome"]);
                info = print;
                return GetEntPrintTitle(this, info);
            }
            // When no row matches, a boxed false is returned, so callers get either the
            // print-title result or a bool.
            return (false);
        }





    }

}
