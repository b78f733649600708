/*
 * Serves POST actions that return logistics query results and trigger logistics updates, each as a
 * JSON string. The query actions pass the current user's ApplyUserName, filters and paging values
 * to DataQueryBLL. These calls fill a row count through a ref argument and return a DataTable, and
 * the action wraps both in a ResponseData or WebResResult. The update actions fill a
 * SubmitBsGatheringModel or SubmitBSBillBackModel, pass it to DeliveryBLL.UpdateBsData with a step
 * value, and treat the literal RetMsg "error" as failure. Two actions query the database directly,
 * and every action catches exceptions and returns the message instead of throwing.
 */
using BLL.Interface;
using Microsoft.VisualBasic;
using Model;
using Model.JsonClass;
using static Model.Web_Query;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 流转单查询
    /// </summary>
    public partial class DataQueryController : BaseController
    {
        #region 获取配送模式和审批流程
        /// <summary>
        /// 获取物流流程
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public string GetDispatchModeWorkflow()
        {
            // The success path never sets flag to true, so callers read the count from
            // filecontent. On failure the exception message is in filename.
            WebResResult webres = new WebResResult();
            webres.flag = (false);
            int count;



            try
            {
                count = 0;
                // The context is disposed at the end of the using block; count is a plain int by
                // then, so serializing it afterwards does not touch the connection.
                using (var dbContext = DBUtility.DbContext.CreateContext(Config.OMS_ConnectionString))
                {

                    int count1 = 0;

                    string cmdText = string.Format("select count(1) from Web_Users where sysname = @sysname ");
                    // ExecuteSingle<int> returns the single scalar that count(1) produces.
                    count = DBUtility.DapperExtensions.ExecuteSingle<int>(dbContext, count1, cmdText, null, null, null, CommandType.Text);



                }



                webres.filecontent = (count);
                return webres.ToJson();
            }
            catch (Exception ex)
            {
                webres.flag = (false);
                webres.filename = (ex.Message);

                return webres.ToJson();
            }
        }
        #endregion 获取配送模式和审批流程

        #region 物流查询
        /// <summary>
        /// 获取物流信息-审批收款单
        /// </summary>
        /// <param name="ktypeID">往来单位</param>
        /// <param name="stypeID">往来单位(客户)</param>
        /// <param name="page">第几页</param>
        /// <param name="pageSize">每页几条</param>
        /// <returns></returns>
        [HttpPost]
        public string GetWltQuariMexByBillGathering(string ktypeID, string stypeID, int page, int pageSize)
        {
            ResponseData resData = new ResponseData();
            try
            {
                int rows = 0;
                // The data comes from GetWltQuariMexByBillSaleSref, scoped to the logged-in user.
                // The BLL writes the row count into rows through ref, and it is returned alongside
                // the DataTable.
                DataTable dtSource = DataQueryBLL.GetWltQuariMexByBillSaleSref(context.User.ApplyUserName, ktypeID, stypeID, ref rows, page, pageSize, Config.OMS_ConnectionString);
                resData.state = (true);

                resData.rows = (rows);
                resData.filecontent = (dtSource);
                return resData.ToJson();
            }
            catch (Exception ex)
            {
                resData.state = (false);
                resData.msg = (ex.Message);

                return resData.ToJson();
            }
        }
        #region 已审批 2016-08-31

        /// <summary>
        /// 更新物流状态-审批-收款单
        /// </summary>
        /// <param name="sysID">数据id</param>
        /// <param name="bsGatheringStatus">物流状态 0：生成； 1：确定；2：在途；3.签收</param>
        /// <returns></returns>
        [HttpPost]
        public string UpdatelGathering(string sysID, int bsGatheringStatus)
        {
            ResponseData resData = new ResponseData();

            try
            {
                // Starts as failure with a contact-support message; these values are replaced by
                // success and RetMsg unless UpdateBsData reports "error".
                resData.state = (false);
                resData.msg = ("错误 请联系技术人员！");
                List<ReturnResData> returnResDatas = new List<ReturnResData>();
                string dispatchNoteNumber = "";
                List<DispatchData> dispatchDatas = new List<DispatchData>();
                DeliveryBLL deliveryBll = new DeliveryBLL();

                // The status is sent as a string. Per the parameter doc, 0 is generated, 1
                // confirmed, 2 in transit and 3 signed for.
                SubmitBsGatheringModel submitBsModel = new SubmitBsGatheringModel();
                string RetMsg = "";
                submitBsModel.sourceSysID = sysID;
                submitBsModel.BsGatheringStatus = bsGatheringStatus.ToString();
                submitBsModel.retMsg = "";
                submitBsModel.retcode = "";
                submitBsModel.ApplyUserName = context.User.ApplyUserName;
                submitBsModel.ApplyUserFullName = context.User.ApplyUserFullName;
                submitBsModel.ConnectionString = Config.OMS_ConnectionString;
                // Only submitBsModel carries data in this call; the SubmitBSBillBackModel argument
                // is newly constructed with no fields set. The out lists and the dispatch number
                // are not used afterwards, so RetMsg alone decides the response.
                deliveryBll.UpdateBsData(Config.OMS_ConnectionString, DBUtility.DispatchBillPubClass.Steps.审批流程,
                    "重新获取物流数据", null, null, new SubmitBSBillBackModel(), submitBsModel, out returnResDatas, out dispatchNoteNumber, out dispatchDatas, out RetMsg);
                // Calling Equals on the literal means a null RetMsg does not throw. A null RetMsg
                // counts as success, and msg becomes null.
                if (!"error".Equals(RetMsg))
                {
                    resData.state = (true);
                    resData.msg = (RetMsg);
                }
                return resData.ToJson();
            }
            catch (Exception ex)
            {
                resData.state = (false);
                resData.msg = (ex.Message);

                return resData.ToJson();
            }
        }

        /// <summary>
        /// 获取物流信息-审批采购入库单-收款
        /// </summary>
        /// <param name="ktypeID">往来单位</param>
        /// <param name="stypeID">往来单位(客户)</param>
        /// <param name="page">第几页</param>
        /// <param name="pageSize">每页几条</param>
        /// <returns></returns>
        [HttpPost]
        public string GetWltQuariMexByBuyOrderGathering(string ktypeID, string stypeID, int page, int pageSize)
        {
            ResponseData resData = new ResponseData();
            try
            {
                int rows = 0;
                // Same pattern as the bill gathering query, but it reads through
                // GetWltQuariMexByBuyOrderSaleSref.
                DataTable dtSource = DataQueryBLL.GetWltQuariMexByBuyOrderSaleSref(context.User.ApplyUserName, ktypeID, stypeID, ref rows, page, pageSize, Config.OMS_ConnectionString);
                resData.state = (true);


                resData.rows = (rows);
                resData.filecontent = (dtSource);
                return resData.ToJson();
            }
            catch (Exception ex)
            {
                resData.state = (false);
                resData.msg = (ex.Message);

                return resData.ToJson();
            }
        }

        #endregion END 已审批 2016-08-31

        /// <summary>
        /// 获取物流信息-退货条目
        /// </summary>
        /// <param name="BillCode"></param>
        /// <param name="Page"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        [HttpPost]
        public string GetWltQuariMexByBillBackEntryData(string BillCode, int Page, int PageSize)
        {
            // flag starts true and is not cleared in any path below. A blank code or an exception
            // still reports true, with the text "无数据！" in filecontent instead of a table.
            WebResResult webres = new WebResResult();
            webres.flag = (true);
            try
            {
                if (string.IsNullOrWhiteSpace(BillCode))
                {
                    webres.filecontent = ("无数据！");
                    return webres.ToJson();
                }
                else
                {
                    int count = 0;
                    // The code is trimmed before querying, so " RT001 " and "RT001" find the same
                    // rows.
                    DataTable dtSource = DataQueryBLL.GetWltQuariMexByBillBackEntry(context.User.ApplyUserName, BillCode.Trim(), ref count, Page, PageSize, Config.OMS_ConnectionString);
                    webres.rows = (count);
                    webres.flag = (true);
                    webres.filecontent = (dtSource);
                    return webres.ToJson();
                }

            }
            catch (Exception ex)
            {
                webres.filename = (ex.Message);
                webres.filecontent = ("无数据！");
                return webres.ToJson();
            }
        }

        /// <summary>
        /// 获取物流信息-退货单
        /// </summary>
        /// <param name="billCode"></param>
        /// <returns></returns>
        [HttpPost]
        public string GetWltQuariMexByBillBackEntry(string billCode)
        {
            // flag is set only on failure. The blank-code and success paths keep whatever value
            // WebResResult starts with.
            WebResResult webres = new WebResResult();
            try
            {
                if (string.IsNullOrWhiteSpace(billCode))
                {
                    webres.filename = ("无数据！");
                    webres.filecontent = ("无数据！");
                    return webres.ToJson();
                }
                List<ReturnResData> returnResDatas = new List<ReturnResData>();
                string dispatchNoteNumber = "";
                List<DispatchData> dispatchDatas = new List<DispatchData>();
                DeliveryBLL deliveryBll = new DeliveryBLL();
                string RetMsg = "";
                SubmitBSBillBackModel submitBsBillBackModel = new SubmitBSBillBackModel();
                submitBsBillBackModel.BillCode = (billCode);
                submitBsBillBackModel.retcode = ("");
                submitBsBillBackModel.retMsg = ("");
                submitBsBillBackModel.ApplyUserName = (context.User.ApplyUserName);
                submitBsBillBackModel.ApplyUserFullName = (context.User.ApplyUserFullName);
                submitBsBillBackModel.ConnectionString = (Config.OMS_ConnectionString);
                // This call passes the bill-back model with the 重新获取物流数据 step, and the gathering
                // model is empty, which is the reverse of UpdatelGathering.
                deliveryBll.UpdateBsData(Config.OMS_ConnectionString, DBUtility.DispatchBillPubClass.Steps.重新获取物流数据,
                    "重新获取物流数据", null, null, submitBsBillBackModel, new SubmitBsGatheringModel(), out returnResDatas, out dispatchNoteNumber, out dispatchDatas, out RetMsg);

                // Equals is called on RetMsg itself, so a null RetMsg throws. The catch block then
                // reports it with flag false and the message in filename.
                if (RetMsg.Equals("error"))
                {
                    webres.flag = (false);
                    webres.filecontent = ("没有退单！");
                    return webres.ToJson();
                }

                // Any result other than "error" is returned as the raw RetMsg text in filecontent.
                webres.filecontent = (RetMsg);
                return webres.ToJson();

            }
            catch (Exception ex)
            {
                webres.flag = (false);
                webres.filename = (ex.Message);
                return webres.ToJson();
            }
        }

        /// <summary>
        /// 获取配送模式
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public string GetDispatchMode()
        {
            // webres is used only by the catch block; the success path returns a different shape.
            WebResResult webres = new WebResResult();
            webres.flag = (false);
            string returnData = "";

            try
            {
                using (var dbContext = DBUtility.DbContext.CreateContext(Config.OMS_ConnectionString))
                {

                    // Reads Node_Default from the Web_ShApproval row whose Node_OnState is '10'.
                    string cmdText = string.Format("select Node_Default from Web_ShApproval where Node_OnState = '10' ");

                    returnData = DBUtility.DapperExtensions.ExecuteSingle<string>(dbContext, string.Empty, cmdText, null, null, null, CommandType.Text);
                }

                // On success the bare string is serialized without the WebResResult envelope.
                // Success and failure therefore produce different JSON shapes for the same action.
                return returnData.ToJson();
            }
            catch (Exception ex)
            {
                webres.flag = (false);
                webres.filename = (ex.Message);

                return webres.ToJson();
            }
        }

        /// <summary>
        /// 物流查询
        /// </summary>
        /// <param name="BeginDate">起始时间</param>
        /// <param name="EndDate">结束时间</param>
        /// <param name="StypeID">客户</param>
        /// <param name="KtypeID">往来单位</param>
        /// <param name="BillState">单据状态</param>
        /// <param name="Givkback">物流状态</param>
        /// <param name="BillCode">单号</param>
        /// <param name="PageSize">每页几条</param>
        /// <param name="Page">第几页</param>
        /// <returns></returns>
        [HttpPost]
        public string GetWltQuariMexByCirculationData(string BeginDate, string EndDate, string StypeID, string KtypeID,
            string BillState, string Givkback, string BillCode, int PageSize, int Page)
        {
            ResponseData resData = new ResponseData();
            try
            {
                int rows = 0;
                // The user's dispatch mode is looked up first and then passed to the BLL along
                // with the request filters.
                string dispatchMode = StringPlus.GetDispatchMode(context.User.ApplyUserName, Config.OMS_ConnectionString);
                // The BLL takes PageSize before Page here, the reverse of the other paged calls in
                // this file, so swapping them would silently change the page returned.
                DataTable dtSource = DataQueryBLL.GetWltQuariMexByCirculationData(context.User.ApplyUserName, BeginDate, EndDate, StypeID, KtypeID, BillState, Givkback,
                BillCode, dispatchMode, ref rows, PageSize, Page, Config.OMS_ConnectionString);

                resData.state = (true);

                resData.rows = (rows);
                resData.filecontent = (dtSource);
                return resData.ToJson();
            }
            catch (Exception ex)
            {
                resData.state = (false);
                resData.msg = (ex.Message);
                return resData.ToJson();
            }
        }

        /// <summary>
        /// 获取单据
        /// </summary>
        /// <param name="BillCode">单号</param>
        /// <param name="Page">当前页</param>
        /// <param name="PageSize">每页几条</param>
        /// <returns></returns>
        [HttpPost]
        public string GetQuariMexBillByBillCode(string BillCode, int Page, int PageSize)
        {
            WebResResult webres = new WebResResult();
            webres.flag = (false);
            try
            {
                int count = 0;
                // Unlike the bill-back entry action, BillCode is neither trimmed nor checked for
                // blank before the query.
                DataTable dtSource = DataQueryBLL.GetQuariMexBillByBillCode(context.User.ApplyUserName, BillCode, ref count, Page, PageSize, Config.OMS_ConnectionString);

                webres.flag = (true);
                webres.filecontent = (dtSource);
                webres.rows = (count);
                return webres.ToJson();
            }
            catch (Exception ex)
            {


                // Every exception is reported as "非配送单号！" followed by the requested code, with
                // flag still false and the real message in filename.
                webres.filename = (ex.Message);
                webres.filecontent = ("非配送单号！" + BillCode);
                return webres.ToJson();
            }
        }

        #endregion
    }
}
