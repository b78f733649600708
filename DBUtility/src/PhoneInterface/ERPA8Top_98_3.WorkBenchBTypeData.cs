/*
 * Builds the home-page B-type statistics reply: SQL is built from the request's customer info, run
 * once, and count columns from the first result row are copied into a single dictionary, which is
 * returned. Each value goes in through GetWorkBenchBTypeColligateDataDict. When the query returns
 * no rows, the values read from single columns become empty strings.
 */
using DBUtility;
using System.Collections.Generic;
using System.Data;
using Model;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// 返回首页B类统计数目据
        /// </summary>
        /// <returns></returns>
        public override Dictionary<string, object> GetWorkBenchBTypeColligateData(Model.JsonClass.GetWorkBenchBTypeColligateDataObject m)
        {
             
            DataSet ds = new DataSet();
            Dictionary<string, object> allDict = new Dictionary<string, object>();



            #region 样品
            string sql = string.Empty;



            // The SQL text comes from the customer info built from the request m with the argument
            // 8; this method adds no filters of its own.
            sql = ProcessSQL.GetClientSiteReport(SocketServiceReplace.GetSysCustomerInfo(8, m));
            // Runs the SQL as plain text against connectionString0. Only Tables[0] of the result
            // is read below, and only its first row.
            ds = SqlHelperNoLog.SqlHelper.ExecuteDataset(PhoneOffice.connectionString0, CommandType.Text, sql);
            #endregion





            // retDict refers to the same dictionary as allDict, so the client entry and the
            // command-centre entries below all end up in the one returned object.
            Dictionary<string, object> retDict = allDict;
            #region 客户端需要的数据
            string pName = "PendingSitesNum";
            string pValue = "";
            // With no rows, PendingSitesNum is still passed to the helper, with an empty string as
            // its value.
            if (ds.Tables[0].Rows.Count > 0)
                pValue = ds.Tables[0].Rows[0]["PendingSitesNum"].ToString();
            else
                pValue = "";
            GetWorkBenchBTypeColligateDataDict(retDict, pName, pValue);
            #endregion

            #region 指挥部需要的数据
            GetWorkBenchBTypeColligateDataDict(allDict, "OverduePendingSitesNum", ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0]["OverduePendingSitesNum"].ToString() : "");
            GetWorkBenchBTypeColligateDataDict(allDict, "HalfAcceptance", ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0]["HalfAcceptance"].ToString() : "");
            GetWorkBenchBTypeColligateDataDict(allDict, "HalfAcceptance20", ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0]["HalfAcceptance20"].ToString() : "");
            GetWorkBenchBTypeColligateDataDict(allDict, "AcceptancePending", ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0]["AcceptancePending"].ToString() : "");
            GetWorkBenchBTypeColligateDataDict(allDict, "AcceptancePending01", ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0]["AcceptancePending01"].ToString() : "");
            GetWorkBenchBTypeColligateDataDict(allDict, "AcceptancePending02", ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0]["AcceptancePending02"].ToString() : "");
            GetWorkBenchBTypeColligateDataDict(allDict, "AcceptancePending3", ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0]["AcceptancePending3"].ToString() : "");
            GetWorkBenchBTypeColligateDataDict(allDict, "AcceptancePending04", ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0]["AcceptancePending04"].ToString() : "");
            // Unlike the lines above, this call passes the whole table instead of a first-row
            // value, so that overload decides how this count is read and what an empty table
            // gives.
            GetWorkBenchBTypeColligateDataDict(allDict, "OverduePendingOutboundNum", ds.Tables[0]);
            #endregion
            return allDict;
        }

    }
}
