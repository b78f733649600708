/*
 * Serves map and summary queries for car-load dispatch, plus a trigger for automatic dispatch. The
 * three query actions share one path. Each normalises its filter arguments, asks a BLL builder for
 * the stored-procedure parameters, and runs a fixed procedure under the current company's context.
 * It then reads the result sets in a fixed order: status first, then the total, then the data
 * rows. The answer is a WebResResult serialised to JSON. DispatchAutoByInit gathers a comma-joined
 * company list from a procedure and hands it to the business layer along with the current user's
 * identity.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using Model;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Model.JsonClass;
using System.Net.Http;

using System.Net.Http.Headers;
using System.Web;
using DAL;
using BLL;
using DBUtility;

using System.Data.SqlClient;
using System.Data.SqlTypes;


namespace EVTAVIA.Controllers
{
    public partial class WltDispatchController : BaseController
    {
        public string GetCarLoadMapBtypeTableSummary(string billBeginDate, string billEndDate, string stypeID, string lodeID, string ktypeID,
            string billStatus, string searchType, int page, int pageSize)
        {
            // The code starts as Error, so the caller sees Error on every path that returns before
            // the success branch, including the exception path.
            var result = new WebResResult();
            result.Code = WebResResult.Error;
            try
            {
                #region 参数

                var beginDate = billBeginDate;
                var endDate = billEndDate;
                // Empty lodeID or ktypeID leave these as "", so the filter value is empty rather
                // than passed through Utils.GetQueryIDs.
                var lodeIDIn = "";
                if (!Utils.IsStrNull(lodeID))
                    lodeIDIn = Utils.GetQueryIDs(lodeID);
                var ktypeIDIn = "";
                if (!Utils.IsStrNull(ktypeID))
                    ktypeIDIn = Utils.GetQueryIDs(ktypeID);
                var status = "";
                if (!Utils.IsStrNull(billStatus))
                    status = billStatus;

                // Passing "Table" selects the table form of the shared builder; the list action
                // below calls the same builder without it.
                var param = BLL.Interface.WltDispatch.GetCarLoadMapBtypeSummarySql(beginDate, endDate, lodeIDIn,
                    ktypeIDIn, status, "Table");
                #endregion
                using (var context = SQLHelper.DbContext(BLL.Utils.GetDbType(), this.Company))
                {
                    // string.Format has no arguments here, so the statement is just the procedure
                    // name; all values travel in param.
                    var sql = string.Format(@"exec P_WH_CarLoadMapBtypeTableSummary");
                    var tables = SQLHelper.ExecuteDataTables(context, sql, param);
                    // The first result set must hold at least one row with a Code column. A
                    // missing table or row throws and ends in the catch block. Any Code other than
                    // "1" falls through to the Msg branch.
                    if (tables[0].Rows[0]["Code"].ToString() == "1")
                    {
                        result.Code = SuccessCode;
                        // The total is the first cell of the second result set's first row. The
                        // rows themselves are the third result set, so the procedure must return
                        // all three on success.
                        result.Total = Convert.ToInt32(tables[1].Rows[0][0]);
                        result.Data = tables[2];
                        return JSONHelper.ObjectToJson(result);
                    }
                    // A failure reported by the procedure puts its text into Data and leaves
                    // Message unset, unlike the exception path.
                    result.Data = tables[0].Rows[0]["Msg"].ToString();
                    return JSONHelper.ObjectToJson(result);
                }
            }
            catch (Exception ex)
            {
                // On an exception the text goes to Message and Data becomes "[]", so the client
                // still receives a JSON array string.
                result.Message = ex.Message;
                result.Data = "[]";
                return JSONHelper.ObjectToJson(result);
            }
        }

        /// <summary>
        /// Uses the same parameter handling and result-set order as the table summary, but runs the
        /// list procedure with no "Table" argument.
        /// </summary>
        public string GetCarLoadMapBtypeListSummary(string billBeginDate, string billEndDate, string stypeID, string lodeID, string ktypeID,
            string billStatus)
        {
            var result = new WebResResult();
            result.Code = WebResResult.Error;
            try
            {
                #region 参数

                var beginDate = billBeginDate;
                var endDate = billEndDate;
                var lodeIDIn = "";
                if (!Utils.IsStrNull(lodeID))
                    lodeIDIn = Utils.GetQueryIDs(lodeID);
                var ktypeIDIn = "";
                if (!Utils.IsStrNull(ktypeID))
                    ktypeIDIn = Utils.GetQueryIDs(ktypeID);
                var status = "";
                if (!Utils.IsStrNull(billStatus))
                    status = billStatus;

                var param = BLL.Interface.WltDispatch.GetCarLoadMapBtypeSummarySql(beginDate, endDate, lodeIDIn,
                    ktypeIDIn, status);
                #endregion
                using (var context = SQLHelper.DbContext(BLL.Utils.GetDbType(), this.Company))
                {
                    var sql = string.Format(@"exec P_WH_CarLoadMapBtypeListSummary");
                    var tables = SQLHelper.ExecuteDataTables(context, sql, param);
                    if (tables[0].Rows[0]["Code"].ToString() == "1")
                    {
                        result.Code = SuccessCode;
                        result.Total = Convert.ToInt32(tables[1].Rows[0][0]);
                        result.Data = tables[2];
                        return JSONHelper.ObjectToJson(result);
                    }
                    result.Data = tables[0].Rows[0]["Msg"].ToString();
                    return JSONHelper.ObjectToJson(result);
                }
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
                result.Data = "[]";
                return JSONHelper.ObjectToJson(result);
            }
        }

        public string GetMapBtypeBillInfo(string billBeginDate, string billEndDate, string stypeID, string lodeID, string ktypeID,
            string billStatus, string btypeID, string selectLodeID)
        {
            var result = new WebResResult();
            result.Code = WebResResult.Error;
            try
            {
                #region 参数

                var beginDate = billBeginDate;
                var endDate = billEndDate;
                var lodeIDIn = "";
                if (!Utils.IsStrNull(lodeID))
                    lodeIDIn = Utils.GetQueryIDs(lodeID);
                var ktypeIDIn = "";
                if (!Utils.IsStrNull(ktypeID))
                    ktypeIDIn = Utils.GetQueryIDs(ktypeID);
                var status = "";
                if (!Utils.IsStrNull(billStatus))
                    status = billStatus;

                // Uses a different builder that also carries btypeID and selectLodeID, so a single
                // customer's bills can be narrowed to a chosen location.
                var param = BLL.Interface.BllBillBms.GetBillBmsByRegionBtypeSql(beginDate, endDate, lodeIDIn,
                    ktypeIDIn, status, btypeID, selectLodeID);
                #endregion
                using (var context = SQLHelper.DbContext(BLL.Utils.GetDbType(), this.Company))
                {
                    var sql = string.Format(@"exec P_WH_MapBtypeBillInfo");
                    var tables = SQLHelper.ExecuteDataTables(context, sql, param);
                    if (tables[0].Rows[0]["Code"].ToString() == "1")
                    {
                        result.Code = SuccessCode;
                        result.Total = Convert.ToInt32(tables[1].Rows[0][0]);
                        result.Data = tables[2];
                        return JSONHelper.ObjectToJson(result);
                    }
                    result.Data = tables[0].Rows[0]["Msg"].ToString();
                    return JSONHelper.ObjectToJson(result);
                }
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
                result.Data = "[]";
                return JSONHelper.ObjectToJson(result);
            }
        }

        /// <summary>
        /// Unlike the query actions, this has no try block, so database or business-layer errors
        /// propagate to the caller.
        /// </summary>
        public void DispatchAutoByInit()
        {
            var bll = new BLL.Interface.GetBusinessInReport();
            var param = new GetDispatchBillListModel();
            param.UserID = this.UserID;
            param.Company = this.Company;
            param.UserName = this.UserName;

            using (var context = SQLHelper.DbContext(BLL.Utils.GetDbType(), this.Company))
            {
                //自动调度方法
                var sql = string.Format(@"exec BMS_Assistant.dbo.P_WH_DispatchkAutoByInit");
                var ds = SQLHelper.ExecuteDataset(context, sql);
                var result1 = "";
                if (ds.Rows.Count > 0)
                {
                    // Each row contributes its Company value in row order; rows "A" and "B" give
                    // "A,B". With no rows the list stays "".
                    result1 = string.Join(",", ds.AsEnumerable().Select(T => T["Company"].ToString()).ToList());
                }
                param.DispatchAutoCompanys = result1;
            }
            // The business call runs after the using block, so the database context is already
            // disposed by then.
            var returnResult = bll.DispatchAutoByInit(param);
        }
    }
}
