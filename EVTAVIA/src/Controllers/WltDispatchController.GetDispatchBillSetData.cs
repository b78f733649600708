/*
 * Runs the loading-dispatch list stored procedure and wraps its reply in a WebResResult serialized
 * as JSON. Blank filter fragments in the request model become empty strings. Some fragments gain
 * an "and " prefix, and in others FilterKeyword is replaced by "and ". These values and the paging
 * fields go as one anonymous parameter object to DbHelperSQL.QueryDataSet. The first returned
 * table holds a status row, and on success the second holds the data rows.
 */
using static Model.Web_Query;
using System;
using System.Data;
using DBUtility;


namespace EVTAVIA.Controllers
{
    public partial class WltDispatchController : BaseController
    {
        /// <summary>
        /// 返回装车调度 数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public string GetDispatchBillSetData(GetDispatchBillSetDataModelN data) 
        {
            WebResResult webResResult = new WebResResult();
            // ErrorCode switches to Success only when the status flag matches, so the failure
            // branch and the catch both keep the unknown-exception code.
            webResResult.ErrorCode = (int)WebServerErrorCode.UnkownException;
            try 
            {
                // The context is disposed when the using block ends, including on the return
                // inside the success branch.
                using (DbContext db = new DbContext(GetConnection(), GetCorpId()))
                {
                    string startTime = data.startTime;
                    string endTime = data.endTime;
                    // Blank values become empty strings; otherwise every FilterKeyword occurrence
                    // is replaced by "and ", and the next two lines work the same way.
                    string startCompDate = data.startCompDate.IsNullOrWhiteSpace() ? "" : data.startCompDate.Replace(Dispatch_Page.FilterKeyword, "and ");
                    string endCompDate = data.endCompDate.IsNullOrWhiteSpace() ? "" : data.endCompDate.Replace(Dispatch_Page.FilterKeyword, "and ");
                    string filterSql = data.filterSql.IsNullOrWhiteSpace() ? "" : data.filterSql.Replace(Dispatch_Page.FilterKeyword, "and ");
                    // Only null is tested here, so an empty string becomes "and " alone; zqcorpId
                    // and fromCorpId behave the same way.
                    string filterNoSql = data.filterNoSql == null ? "" : "and " + data.filterNoSql;
                    string agentCorpId = data.agentCorpId.IsNullOrWhiteSpace() ? "" : data.agentCorpId;
                    string assignCarTaskId = data.assignCarTaskId.IsNullOrWhiteSpace() ? "" : data.assignCarTaskId;
                    string sortExpression = data.sortExpression.IsNullOrWhiteSpace() ? "" : data.sortExpression;
                    // tdcorpId is prefixed with FilterKeyword itself rather than "and ".
                    string tdcorpId = data.tdcorpId == null ? "" : Dispatch_Page.FilterKeyword + data.tdcorpId;
                    string zqcorpId = data.zqcorpId == null ? "" : "and " + data.zqcorpId;
                    string fromCorpId = data.fromCorpId == null ? "" : "and " + data.fromCorpId;
                    string cityId = data.cityId.IsNullOrWhiteSpace() ? "" : data.cityId;
                    string dispatchLineId = data.dispatchLineId.IsNullOrWhiteSpace() ? "" : data.dispatchLineId;
                    string exportP_id = data.exportP_id.IsNullOrWhiteSpace() ? "" : data.exportP_id;
                    string exportP_k = data.exportP_k.IsNullOrWhiteSpace() ? "" : data.exportP_k;
                    string exportP_n = data.exportP_n.IsNullOrWhiteSpace() ? "" : data.exportP_n;
                    // exportP_o and exportP_s are passed as given, so a null stays null instead of
                    // becoming an empty string.
                    string exportP_o = data.exportP_o;
                    string exportP_r = data.exportP_r.IsNullOrWhiteSpace() ? "" : data.exportP_r;
                    string exportP_s = data.exportP_s;
                    string exportP_v = data.exportP_v.IsNullOrWhiteSpace() ? "" : data.exportP_v;
                    // Anonymous-type property names are taken from the locals and member names, so
                    // renaming a local renames the property QueryDataSet receives.
                    object obj = new { startTime, endTime, startCompDate, endCompDate, filterSql, filterNoSql, agentCorpId, assignCarTaskId, sortExpression, tdcorpId, zqcorpId, fromCorpId, cityId, dispatchLineId, exportP_id, exportP_k, exportP_n, exportP_o, exportP_r, exportP_s, exportP_v, data.pageIndex, data.PageSize, data.rowCount }; // 调度列表
                    // With no format arguments this yields the
                    // Dispatch_Page.GetDispatchBillSetData text, used as the procedure name.
                    string tableName = string.Format(Dispatch_Page.GetDispatchBillSetData);
                    DataTable[] dt = DbHelperSQL.QueryDataSet(db, tableName, obj, null, null, CommandType.StoredProcedure); // 执行存储过程
                    // The first row of the first table is read without a row-count check, so an
                    // empty result throws into the catch below.
                    if (dt[0].Rows[0][Dispatch_Page.ErrorIndex].ToString() == Dispatch_Page.SuccessFlag)
                    {
                        webResResult.ErrorCode = (int)WebServerErrorCode.Success;
                        // On success the message comes from column 1 of the status row and the
                        // rows from the second table.
                        webResResult.ErrorMessage = PublicCls.ReplacePIndex(dt[0].Rows[0][1]);
                        webResResult.SetData = dt[1];
                        return PublicCls.ToJSON(webResResult);
                    }
                    // On failure the ErrMsg column becomes the payload while ErrorMessage stays
                    // unset.
                    webResResult.SetData = dt[0].Rows[0]["ErrMsg"];
                    return PublicCls.ToJSON(webResResult);
                }
            }
            catch (Exception ex) 
            {
                // The exception detail goes to ErrorMessage and a fixed tip text to SetData, while
                // ErrorCode stays at the unknown-exception value.
                webResResult.ErrorMessage = PublicCls.GetExceptionDetail(ex);
                webResResult.SetData = Dispatch_Page.ExceptionTip;
                return PublicCls.ToJSON(webResResult);
            }

        }
    }
}
