/*
 * Checks whether selected dispatch entries may have their dispatch cancelled, reading the answer
 * from SQL run on the request's data source. GetDispatchInfo puts a caller's SQL into an area
 * template and runs it, returning an empty table on empty input or any error.
 * JudgeCancelDispatchEligibility builds one per-entry CASE expression and runs it with the entry
 * IDs as parameters. If that query or a second, area-wrapped query returns rows, it replies with
 * Tag 2 and the table. Otherwise it hands the decision to IndentificationOfCheckDataQuantity.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DBUtility;
using static Model.Web_Query;

namespace EVTAVIA.Controllers
{
    public partial class WltDispatchController : BaseController
    {
        /// <summary>
        /// NonAction keeps this public method from being routed as an MVC action.
        /// </summary>
        [System.Web.Mvc.NonAction]
        public DataTable GetDispatchInfo(string strSql)
        {
            try
            {
                // A null or empty statement skips the database and yields a table with no columns
                // or rows.
                if (!string.IsNullOrEmpty(strSql))
                {
                    using (var wltDataSql = new DbContext(WltDbSourceMappingUtility.GetDbSourceBy(Request)))
                    {
                        // The caller's SQL fills the {0} placeholder of
                        // OmsSqlArea.SQLAreaCondition, so that template decides the final
                        // statement.
                        strSql = string.Format(OmsSqlArea.SQLAreaCondition, strSql);
                        return wltDataSql.ExecuteDataTable(strSql);
                    }
                }

                return new DataTable();
            }
            catch (Exception)
            {
                // Connection, formatting and query failures are all swallowed, so an error looks
                // the same to the caller as an empty result.
                return new DataTable();
            }
        }

        public string JudgeCancelDispatchEligibility(List<CheckedDispatchBillModel> CheckData)
        {
            var resResult = new WebResResult();
            // Tag stays 1 unless a query returns rows; the exception path also leaves it at 1.
            resResult.Tag = 1;

            try
            {
                var whereStr = "";
                foreach (var item in CheckData)
                {
                    // For each entry, two CASE columns and the bill number are concatenated, and a
                    // row gets text only from the pieces whose cEntryID matches. Entries are
                    // joined with '、', so two entries give "piece1 +'、'+ piece2". The first flag
                    // is true for SC4 with PodState 3, or for SC2. The second flag is true for SC4
                    // with PodState 3 or 5, for SC4 with PodState 1 and no DeliveryCode, or for
                    // SC2 with TransState 0 and no DeliveryCode.
                    whereStr = whereStr + (whereStr == "" ? "" : "+'、'+") + string.Format(
                               " (CASE WHEN (E.cEntryID=" + item.EntryId + ") THEN (CASE WHEN (A.VoucherTypeNo='SC4' AND F.PodState='3') THEN ' true' WHEN (A.VoucherTypeNo='SC2') THEN ' true' ELSE ' false' END) ELSE '' END) +" +
                               " (CASE WHEN (E.cEntryID=" + item.EntryId + ") THEN (CASE WHEN (A.VoucherTypeNo='SC4' AND F.PodState IN ('3','5')) THEN ' true' WHEN (A.VoucherTypeNo='SC4' AND F.PodState='1' AND DeliveryCode IS NULL) THEN ' true' WHEN (A.VoucherTypeNo='SC2' AND A.TransState='0' AND DeliveryCode IS NULL) THEN ' true' ELSE ' false' END) ELSE '' END) +" +
                               "'" + EscapeSql(item.DispatchBillNumber) + "'");
                }

                // The trailing separator is trimmed and the expression is named Result.
                whereStr = whereStr.Trim().TrimEnd('|').TrimEnd('、') + " AS Result";

                // One parameter per entry, in list order: three entries give IN (@p0,@p1,@p2).
                var ids = CheckData.Select((c, i) => new System.Data.SqlClient.SqlParameter("@p" + i, c.EntryId)).ToList();
                using (var wltDataSql = new DbContext(WltDbSourceMappingUtility.GetDbSourceBy(Request)))
                {
                    // The LEFT JOIN keeps dispatches with no POD_Deliver row; PodState is then
                    // NULL, so every SC4 branch gives ' false'.
                    string strSql = string.Format(" SELECT{0}" +
                                    ",(CASE WHEN (A.cGTRowState<7) THEN CASE WHEN A.VoucherTypeNo='SC1' THEN RTRIM(cMaker)+'-系统自动生成' WHEN A.VoucherTypeNo='SC2' THEN RTRIM(cMaker)+'-通过WMS创建以销定调' WHEN A.VoucherTypeNo='SC4' THEN RTRIM(cMaker)+'-通过WMS创建的生产调度单' WHEN A.VoucherTypeNo='SC5' THEN RTRIM(A.cMaker)+'-通过拆单产生的配送出库单' ELSE RTRIM(A.cMaker)+'-通过WMS创建的其他出库单'END ELSE CASE WHEN A.cSCType=1 THEN RTRIM(A.cMaker)+'-系统自动生成' WHEN A.cSCType=2 THEN RTRIM(A.cMaker)+'-通过WMS创建以销定调' WHEN A.cSCType=4 THEN RTRIM(A.cMaker)+'-通过WMS创建的生产调度单' WHEN A.cSCType=5 THEN RTRIM(A.cMaker)+'-通过拆单产生的配送出库单' ELSE RTRIM(A.cMaker)+'-通过WMS创建的其他出库单'END END)" +
                                    " AS CMaker" +
                                    " FROM SC_Dispatch A" +
                                    " INNER JOIN SC_DispatchEntry E ON E.DispatchId=A.DispatchId" +
                                    " LEFT JOIN POD_Deliver F ON F.SourceID=A.DispatchId WHERE E.cEntryID IN ({1})", whereStr, string.Join(",", ids.ConvertAll(p => p.ParameterName)));

                    DataTable dt = wltDataSql.ExecuteDataTable(strSql, ids.ToArray());
                    // Any returned row ends the check; the true/false text in Result is left for
                    // the caller to read.
                    if (Convert.ToInt32(dt.Rows.Count) > 0)
                    {
                        resResult.Tag = 2;
                        resResult.Message = dt;
                        return JsonHelper.ToJson(resResult);
                    }

                    if (wltDataSql.Connection.State == ConnectionState.Closed)
                        wltDataSql.Connection.Close();

                    // The Result expression alone goes into the area template and runs without
                    // parameters.
                    strSql = string.Format(OmsSqlArea.SQLAreaCondition, whereStr);
                    dt = wltDataSql.ExecuteDataTable(strSql);
                    if (Convert.ToInt32(dt.Rows.Count) > 0)
                    {
                        resResult.Tag = 2;
                        resResult.Message = dt;
                        return JsonHelper.ToJson(resResult);
                    }

                    // Control reaches this line only when both queries return no rows.
                    return IndentificationOfCheckDataQuantity(CheckData);
                }
            }
            catch (Exception ex)
            {
                resResult.ErrorMessage = ex.Message;
                resResult.Message = "判断拣货出库单合法性的过程中出现未知错误，将中止当前操作";
                return JsonHelper.ToJson(resResult);
            }
        }
    }
}
