/*
 * Builds a daily summary for a phone client from the database named by DbName, using three
 * date-based queries and one stock-report call, and copies single cells into string fields of a
 * ReportFrmPushData. The Date string is checked once and then shared by all three queries, so its
 * fallback applies to each of them. IsAudit reports whether any stock-bill row has a given type
 * name.
 */
using System;
using System.Linq;
using System.Text;
using DBUtility;
using System.Data;
using Model;
using System.Data.SqlClient;
using System.Net.Sockets;
using Model.JsonClass;
using Holders;
namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        public override ReportFrmPushData GetReportFormPush(string DbName, string LoginID, string Date)
        {
            DateTime ddd;
            // Only checks that Date parses. A date that parses is passed on unchanged, not
            // reformatted.
            try
            {
                ddd = DateTime.Parse(Date);
            }
            catch (Exception e)
            {
                // Any parse failure, including a null Date, replaces Date with today's date in
                // yyyy-MM-dd form, for example 2024-03-05. The queries below then use that date.
                DateTime d = DateTime.Now;
                Date = d.ToString("yyyy-MM-dd");
            }
            #region 变量定义
            ReportFrmPushData returnvalue = new ReportFrmPushData();//返回值
            string sql1 = string.Format(StringResources.GetString(8372713), Date);
            DataTable T0 = DataFactory.DBHelper(DbName).ExecuteDataSet(sql1).Tables[IntConstants.Get(326108)];
            // When the first query returns no qualifying rows, every DayData field is set to an
            // empty string instead of being left null.
            if (T0.Rows.Count > IntConstants.Get(326112))
            {
                returnvalue.DayData1 = T0.Rows[IntConstants.Get(326116)][StringResources.GetString(4800737)].ToString();//返回值
                returnvalue.DayData2 = T0.Rows[IntConstants.Get(326120)][StringResources.GetString(4800752)].ToString();//返回值
                returnvalue.DayData3 = T0.Rows[IntConstants.Get(326124)][StringResources.GetString(4800752)].ToString();//返回值
                returnvalue.DayData4 = T0.Rows[IntConstants.Get(326128)][StringResources.GetString(4800765)].ToString();//返回值
                returnvalue.DayData5 = T0.Rows[IntConstants.Get(326132)][StringResources.GetString(4800778)].ToString();//返回值
            }
            else
            {
                returnvalue.DayData1 = "";//返回值
                returnvalue.DayData2 = "";//返回值
                returnvalue.DayData3 = "";//返回值
                returnvalue.DayData4 = "";//返回值
                returnvalue.DayData5 = "";//返回值
            }
            #endregion
            string sql = string.Format(StringResources.GetString(8375535), Date);
            DataTable T1 = DataFactory.DBHelper(DbName).ExecuteDataSet(sql).Tables[IntConstants.Get(326136)];
            returnvalue.DayDetail1 = T1.Rows[IntConstants.Get(326140)][StringResources.GetString(4800737)].ToString();
            returnvalue.DayDetail2 = T1.Rows[IntConstants.Get(326144)][StringResources.GetString(4800752)].ToString();
            returnvalue.DayDetail3 = T1.Rows[IntConstants.Get(326148)][StringResources.GetString(4802653)].ToString();

            string stockTotal1 = "";
            string stockTotal2 = "";
            // The stock totals come from the shared GetStockReport method. Its message and state
            // outputs are collected here but not passed on to the client.
            GetStockReportRootObject stockQuery = new GetStockReportRootObject();
            stockQuery.DbName = DbName;
            stockQuery.QueryType = StringResources.GetString(151408);
            stockQuery.LoginID = LoginID;
            string message = "";
            string state = "";
            DataTable T2 = GetStockReport(stockQuery, ref message, ref state);
            if (T2.Rows.Count > IntConstants.Get(326156))
            {
                // Compute with an empty filter aggregates over every row of T2. The two totals
                // stay empty strings when the stock report has no rows.
                stockTotal1 = T2.Compute(StringResources.GetString(4802666), "").ToString();
                stockTotal2 = T2.Compute(StringResources.GetString(4802683), "").ToString();
            }
            // A total that comes back as DBNull turns into an empty string through ToString, so
            // this check returns "" in that case too.
            returnvalue.StockTotal1 = string.IsNullOrEmpty(stockTotal1) ? "" : stockTotal1;
            returnvalue.StockTotal2 = string.IsNullOrEmpty(stockTotal2) ? "" : stockTotal2;

            string sql2 = string.Format(StringResources.GetString(8377183), Date);
            DataTable T3 = DataFactory.DBHelper(DbName).ExecuteDataSet(sql2).Tables[IntConstants.Get(326160)];
            returnvalue.ExtraData1 = T3.Rows[IntConstants.Get(326164)][StringResources.GetString(4808650)].ToString();
            returnvalue.ExtraData2 = T3.Rows[IntConstants.Get(326168)][StringResources.GetString(4808673)].ToString();

            // The reserved fields are always sent as empty strings, because nothing assigns these
            // locals.
            string reserved1 = "";
            string reserved2 = "";
            returnvalue.ReservedData1 = string.IsNullOrEmpty(reserved1) ? "" : reserved1;
            returnvalue.ReservedData2 = string.IsNullOrEmpty(reserved2) ? "" : reserved2;
            return returnvalue;
        }

        public override bool IsAudit(string DbName, string Billtype)
        {
            // A null Billtype is treated as an empty string, and each single quote is doubled
            // before the value is placed inside the literal, so O'Neil becomes O''Neil.
            DataTable stockBill = DataFactory.DBHelper(DbName).ExecuteDataTable("select I_Id from " + EnumHelper.TableName.StockBillTable + " where " + EnumHelper.DataBaseFields.SCTypeName + "='" + (Billtype ?? "").Replace("'", "''") + "';");

            // Returns true as soon as at least one stock-bill row matches the type name. Zero rows
            // returns false.
            if (Convert.ToInt32(stockBill.Rows.Count) > 0) { return true; }
            else { return false; }
        }
    }
}
