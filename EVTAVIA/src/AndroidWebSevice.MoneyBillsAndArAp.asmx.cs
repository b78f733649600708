/*
 * Exposes the money-bill, red-account, order-call, receivable/payable, check-fill and auto-code
 * operations of the partial AndroidWebSevice service as JSON-returning web methods. Every method
 * takes one JSON string, BelratorValue, turns it into its request model with ParseTo, hands that
 * model to a newly created BLL.Interface object or to a static InterFaceMain method, and returns
 * the result as a ToJson string. These methods keep no fields between calls, so each request
 * stands alone and the methods can be called in any order. Most of the brand report methods return
 * InterFaceMarLink._Nothing early when the request has no Orgid. GetCheckDownLoadState turns a
 * bool outcome into a message list.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Script.Services;
using System.Collections.Generic;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Model;
using System.Web.Script.Serialization;
using Model.JsonClass;
using EVTAVIA.InterFaceService;

namespace EVTAVIA
{
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {

        /// <summary>
        /// 根据费用申请单明细Guid获取对应的所有图片。（7.2）
        /// </summary>
        /// <param name="BelratorValue">费用申请单明细GUID（必输项）</param>
        [WebMethod(Description = "获取费用申请单图片列表（7.2）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetMoneyBillImage(string BelratorValue)
        {
            // The image list, audit detail and repeal calls share the one request model
            // GetMbImage_GetMbAuditDetail_SubmitRepealMb, so a field added to it reaches all three
            // MoneyBill methods.
            GetMbImage_GetMbAuditDetail_SubmitRepealMb Para =
                BelratorValue.ParseTo<GetMbImage_GetMbAuditDetail_SubmitRepealMb>();
            BLL.Interface.MoneyBill BLL = new BLL.Interface.MoneyBill();
            // The MoneyBill result is returned as its ToJson string with no extra wrapper, so the
            // client gets whatever shape that object serializes to.
            return BLL.GetMoneyBillImage(Para).ToJson(); ;
        }

        /// <summary>
        /// 根据费用申请单明细Guid获取审核明细表身）。（7.2）
        /// </summary>
        /// <param name="BelratorValue">费用申请单明细GUID（必输项）</param>
        [WebMethod(Description = "获取费用申请单审核明细（7.2）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetMoneyBillAuditDetail(string BelratorValue)
        {
            // The parse step is the same as in GetMoneyBillImage and only the BLL method differs,
            // so both endpoints accept identical BelratorValue payloads.
            GetMbImage_GetMbAuditDetail_SubmitRepealMb Para =
                BelratorValue.ParseTo<GetMbImage_GetMbAuditDetail_SubmitRepealMb>();
            BLL.Interface.MoneyBill BLL = new BLL.Interface.MoneyBill();
            return BLL.GetMoneyBillAuditDetail(Para).ToJson();
        }

        /// <summary>
        /// 根据费用申请单Guid提交撤销费用申请单功能。（7.2）
        /// </summary>
        /// <param name="BelratorValue">费用申请单明细GUID（必输项）</param>
        [WebMethod(Description = "提交撤销费用申请单（7.2）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string SubmitRepealMoneyBill(string BelratorValue)
        {
            // Repeal reuses the shared request model. The BLL object is created per call, so
            // nothing from an earlier image or audit-detail request carries over.
            GetMbImage_GetMbAuditDetail_SubmitRepealMb Para =
                BelratorValue.ParseTo<GetMbImage_GetMbAuditDetail_SubmitRepealMb>();
            BLL.Interface.MoneyBill BLL = new BLL.Interface.MoneyBill();
            return BLL.SubmitRepealMoneyBill(Para).ToJson();
        }

        /// <summary>
        /// 提交审核费用申请单功能。（7.2）
        /// </summary>
        /// <param name="BelratorValue">费用申请单明细GUID（必输项）</param>
        [WebMethod(Description = "提交审核费用申请单（7.2）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string SubmitAuditMoneyBill(string BelratorValue)
        {
            // Audit submission has its own model, SubmitAuditMoneyBillModel, so its payload shape
            // is separate from the three methods above.
            SubmitAuditMoneyBillModel Para = BelratorValue.ParseTo<SubmitAuditMoneyBillModel>();
            BLL.Interface.MoneyBill BLL = new BLL.Interface.MoneyBill();
            return BLL.SubmitAuditMoneyBill(Para).ToJson();
        }

        /// <summary>
        /// 单据红冲功能接口。（7.2）
        /// </summary>
        [WebMethod(Description = "单据红冲功能接口（7.2）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GraspBillRedAccount(string BelratorValue)
        {
            // The parsed model is changed before it reaches the BLL: OverMill is recomputed here
            // rather than taken as sent.
            GraspBillRedAccountModel Para = BelratorValue.ParseTo<GraspBillRedAccountModel>();
            BLL.Interface.GraspBillRedAccount BLL = new BLL.Interface.GraspBillRedAccount();
            // OverMill has to be set from GetOverMills(Orgid, Colunm) before CheckSuccess runs,
            // because CheckSuccess receives the whole model. Any OverMill value sent by the client
            // is overwritten.
            Para.OverMill = GetOverMills(Para.Orgid, Para.Colunm);
            return BLL.CheckSuccess(Para).ToJson();
        }

        /// <summary>
        /// 订单调用的订单列表接口。（7.2）
        /// </summary>
        [WebMethod(Description = "订单调用的订单列表接口（7.2）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetOrderCallList(string BelratorValue)
        {            
           
            // The order list goes through GetBusinessInReport, while the order body in the next
            // method goes through GetBusinessBillReport. The two use separate models,
            // OrderCallList and GetOrderCallBodyList.
            OrderCallList Para = BelratorValue.ParseTo<OrderCallList>();
            BLL.Interface.GetBusinessInReport BLL = new BLL.Interface.GetBusinessInReport();
            return BLL.GetOrderCallListData(Para).ToJson();
           
        }

        /// <summary>
        /// 订单调用的订单明细接口。（7.3）
        /// </summary>
        [WebMethod(Description = "订单调用的明细接口（7.3）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetOrderCallBodyList(string BelratorValue)
        {
           
               // The model type GetOrderCallBodyList has the same name as this web method and as
               // the BLL method it is passed to.
               GetOrderCallBodyList Para = BelratorValue.ParseTo<GetOrderCallBodyList>();
               BLL.Interface.GetBusinessBillReport BLL = new BLL.Interface.GetBusinessBillReport();
               return BLL.GetOrderCallBodyList(Para).ToJson();            
        }

        /// <summary>
        /// 客户在线应收应付获取接口（7.2）
        /// </summary>
        [WebMethod(Description = "客户在线应收应付获取接口（7.2）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBTypeARAPTotalBalance(string BelratorValue)
        {
            // Unlike the brand reports below, this call passes separate fields instead of the
            // model. The order is Btypeid, HeadtypeId, BrandId, TemId, UserGuid, and it must match
            // the parameters of InterFaceMain.GetBTypeARAPTotalBalance.
            BTypeARAPTotalBalance Para = BelratorValue.ParseTo<BTypeARAPTotalBalance>();
            // The connection argument comes from the NpoConn of a new NpoTran instance on every
            // request.
            return InterFaceMain.GetBTypeARAPTotalBalance(new NpoTran().NpoConn(), Para.Btypeid, Para.HeadtypeId,
                Para.BrandId, Para.TemId, Para.UserGuid).ToJson();
        }
        /// <summary>
        /// 客户品牌预收余额接口（7.2）
        /// </summary>
        [WebMethod(Description = "客户品牌预收余额接口（7.2）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBTypeBrandYSTotal(string BelratorValue)
        {
            BTypeBrandYSTotal Para = BelratorValue.ParseTo<BTypeBrandYSTotal>();
            // new Guid() is Guid.Empty. A payload whose Orgid is missing or equal to it gets
            // InterFaceMarLink._Nothing back as a plain string rather than a ToJson result, and
            // InterFaceMain is not called.
            if (Para.Orgid == new Guid()) return InterFaceMarLink._Nothing;
            return InterFaceMain.GetBTypeBrandYSTotal(new NpoTran().NpoConn(), Para).ToJson();
        }
        /// <summary>
        /// 客户品牌汇总预收报表接口（7.2）
        /// </summary>
        [WebMethod(Description = "客户品牌汇总预收报表接口（7.2）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBTypeBrandYSArApSumTotal(string BelratorValue)
        {
            BTypeBrandYSArApSumTotal Para = BelratorValue.ParseTo<BTypeBrandYSArApSumTotal>();
            if (Para.Orgid == new Guid()) return InterFaceMarLink._Nothing;
            return InterFaceMain.GetBTypeBrandYSArApSumTotal(new NpoTran().NpoConn(), Para).ToJson();
        }
        /// <summary>
        /// 客户品牌预收报表接口（7.2）
        /// </summary>
        [WebMethod(Description = "客户品牌预收报表接口（7.2）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBTypeBrandYSArApTotal(string BelratorValue)
        {
            // This report parses the same BTypeBrandYSArApSumTotal model as the summary report
            // above and applies the same Orgid guard. Only the InterFaceMain method changes.
            BTypeBrandYSArApSumTotal Para = BelratorValue.ParseTo<BTypeBrandYSArApSumTotal>();
            if (Para.Orgid == new Guid()) return InterFaceMarLink._Nothing;
            return InterFaceMain.GetBTypeBrandYSArApTotal(new NpoTran().NpoConn(), Para).ToJson();
        }
        /// <summary>
        /// 客户品牌预收明细报表接口（7.2）
        /// </summary>
        [WebMethod(Description = "客户品牌预收明细报表接口（7.2）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBTypeBrandYSArApTotalDetail(string BelratorValue)
        {
            BTypeBrandYSArApTotalDetail Para = BelratorValue.ParseTo<BTypeBrandYSArApTotalDetail>();
            if (Para.Orgid == new Guid()) return InterFaceMarLink._Nothing;
            return InterFaceMain.GetBTypeBrandYSArApTotalDetail(new NpoTran().NpoConn(), Para).ToJson();
        }
        /// <summary>
        /// 客户品牌汇总应收报表接口（7.2）
        /// </summary>
        [WebMethod(Description = "客户品牌汇总应收报表接口（7.2）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBTypeBrandArApSumTotal(string BelratorValue)
        {
            // The receivable summary and the receivable report in the next method also reuse
            // BTypeBrandYSArApSumTotal, so four report endpoints depend on that one model.
            BTypeBrandYSArApSumTotal Para = BelratorValue.ParseTo<BTypeBrandYSArApSumTotal>();
            if (Para.Orgid == new Guid()) return InterFaceMarLink._Nothing;
            return InterFaceMain.GetBTypeBrandArApSumTotal(new NpoTran().NpoConn(), Para).ToJson();
        }
        /// <summary>
        /// 客户品牌应收报表接口（7.2）
        /// </summary>
        [WebMethod(Description = "客户品牌应收报表接口（7.2）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBTypeBrandArApTotal(string BelratorValue)
        {
            BTypeBrandYSArApSumTotal Para = BelratorValue.ParseTo<BTypeBrandYSArApSumTotal>();
            if (Para.Orgid == new Guid()) return InterFaceMarLink._Nothing;
            return InterFaceMain.GetBTypeBrandArApTotal(new NpoTran().NpoConn(), Para).ToJson();
        }
        /// <summary>
        /// 客户品牌应收明细报表接口（7.2）
        /// </summary>
        [WebMethod(Description = "客户品牌应收明细报表接口（7.2）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBTypeBrandArApTotalDetail(string BelratorValue)
        {
            // Unlike the other brand reports, this method has no Orgid test: the parsed model goes
            // to InterFaceMain as it is.
            BTypeBrandYSArApTotalDetail Para = BelratorValue.ParseTo<BTypeBrandYSArApTotalDetail>();
            return InterFaceMain.GetBTypeBrandArApTotalDetail(new NpoTran().NpoConn(), Para).ToJson();
        }

        /// <summary>
        /// 获取（验货补录）单据接口列表。（7.2+）
        /// </summary>
        [WebMethod(Description = "获取（验货补录）单据列表接口7.2+")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetCheckFillBillList(string BelratorValue)
        {
            // Check-fill bills follow the same split as the order calls: the list goes through
            // GetBusinessInReport and the body rows through GetBusinessBillReport.
            GetCheckFillBillListObject Para = BelratorValue.ParseTo<GetCheckFillBillListObject>();
            BLL.Interface.GetBusinessInReport BLL = new BLL.Interface.GetBusinessInReport();
            return BLL.GetCheckFillBillList(Para).ToJson();
        }

        /// <summary>
        /// 获取（验货补录）单据接口表身数据。（7.2+）
        /// </summary>
        [WebMethod(Description = "获取（验货补录）单据表身明细接口7.2+")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetCheckFillBillDetail(string BelratorValue)
        {
            GetCheckFillBillDetailObject Para = BelratorValue.ParseTo<GetCheckFillBillDetailObject>();
            BLL.Interface.GetBusinessBillReport BLL = new BLL.Interface.GetBusinessBillReport();
            return BLL.GetCheckFillBillDetail(Para).ToJson();
        }

        /// <summary>
        /// 提交已下载单据接口列表。（7.2+）
        /// </summary>
        [WebMethod(Description = "提交单据下载更新状态接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetCheckDownLoadState(string BelratorValue)
        {
            GetCheckDownLoadStateObject Para = BelratorValue.ParseTo<GetCheckDownLoadStateObject>();
            BLL.Interface.GetBusinessInReport BLL = new BLL.Interface.GetBusinessInReport();
            // The BLL returns only a bool. The lines below turn it into a message and a hint for
            // the user.
            bool isSucess = BLL.GetCheckDownLoadState(Para);
            string message = "数据下载成功";
            string Uplodate = "";
            // If the result is false, message is "数据下载失败" and Uplodate is "部分数据被更改，请刷新重试". If it
            // is true, message is "数据下载成功" and Uplodate is empty.
            if (isSucess)
            {
                message = "数据下载成功";
                Uplodate = "";
            }
            else
            {
                message = "数据下载失败";
                Uplodate = "部分数据被更改，请刷新重试";
            }
            // The response is a one-element ReturnList list with datas empty in both outcomes, so
            // the client reads element 0 whether the call succeeded or failed.
            List<ReturnList> listMain = new List<ReturnList>();
            ReturnList RM = new ReturnList();
            RM.message = message;
            RM.Uplodate = Uplodate;
            RM.datas = "";
            listMain.Add(RM);
            return listMain.ToJson();
        }

        /// <summary>
        /// 获取最新单据编码
        /// </summary>
        [WebMethod(Description = "提交单据下载更新状态接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBaseInfoAutoCode(string BelratorValue)
        {
            // The request is read as GetBaseInfoAutoCodeObject, and the result of
            // GetBaseInfoAutoCodeBLL.GetBaseInfoAutoCode is returned as its ToJson string.
            GetBaseInfoAutoCodeObject Para = BelratorValue.ParseTo<GetBaseInfoAutoCodeObject>();
            BLL.Interface.GetBaseInfoAutoCodeBLL BLL = new BLL.Interface.GetBaseInfoAutoCodeBLL();
            return BLL.GetBaseInfoAutoCode(Para).ToJson();
        }
    }
}
