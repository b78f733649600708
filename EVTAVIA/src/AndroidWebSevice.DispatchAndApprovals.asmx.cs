/*
 * Exposes the dispatch operations and the expense and workflow approval operations as ASMX web
 * methods. Each method takes one JSON string and deserializes it with Json.NET into a request
 * model. It then creates a new business-layer object for that single call and serializes whatever
 * that object returns into the JSON string it sends back. This class keeps nothing between calls:
 * it has no fields, and no call depends on another having run first. Five business classes share
 * the work, each chosen per method, so related endpoints can be served by different classes.
 */
using System.ComponentModel;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EVTAVIA
{
    /// <summary>
    /// WebSevic 的摘要说明
    /// </summary>
    public partial class AndroidWebSevice :  System.Web.Services.WebService
    {
        /// <summary>
        /// 获取配送中止原因
        /// </summary>
        [WebMethod(Description = "获取配送中止原因")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetDispatchStopReason(string BelratorValue)
        {
            // All methods share one shape: the whole request arrives as a single JSON string in
            // BelratorValue, is deserialized into a request model, handed to a BLL object, and the
            // result is serialized back to a JSON string. A client must send the parameter under
            // exactly this name, because ASMX binds by parameter name. If the body is "null" the
            // model is null, and that null reaches the BLL call as it is; malformed JSON makes
            // JsonConvert throw before the BLL is created.
            Model.JsonClass.DispatchStopReason model = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.JsonClass.DispatchStopReason>(BelratorValue);
            //操作类
            BLL.Interface.GetDispatchTeamUserBLL httpClass = new BLL.Interface.GetDispatchTeamUserBLL();
            // SerializeObject turns a null result from the business call into the text "null"
            // instead of throwing, so clients must handle that literal. Because of the
            // ScriptMethod JSON format, a script caller receives this string encoded as a JSON
            // string value and must parse the inner JSON a second time.
            return Newtonsoft.Json.JsonConvert.SerializeObject(httpClass.GetDispatchStopReason(model));
        }

        /// <summary>
        /// 提交操作下次配送
        /// </summary>
        [WebMethod(Description = "提交操作下次配送")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string SubmitDispatchStop(string BelratorValue)
        {
            // The request is read as SubmitDispatchStop and goes to the same
            // GetDispatchTeamUserBLL class as the stop reasons, so the list of reasons and the
            // submission are served by one business class.
            Model.JsonClass.SubmitDispatchStop dispatchIn = JsonConvert.DeserializeObject<Model.JsonClass.SubmitDispatchStop>(BelratorValue);
            //操作类
            BLL.Interface.GetDispatchTeamUserBLL httpClass = new BLL.Interface.GetDispatchTeamUserBLL();
            return Newtonsoft.Json.JsonConvert.SerializeObject(httpClass.SubmitDispatchStop(dispatchIn));

        }

        /// <summary>
        /// 配送：获取车辆一天配送完成的单据列表
        /// </summary>
        [WebMethod(Description = "配送：获取车辆一天配送完成的单据列表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetCarDispatchFinishBillList(string BelratorValue)
        {
            // The finished-bill list for a vehicle is served by GetBusinessInReport, not by the
            // dispatch team class used above, so a change to this request model must be matched in
            // that class.
            Model.JsonClass.CarDispatchFinishBillListModel Signs = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.JsonClass.CarDispatchFinishBillListModel>(BelratorValue);

            //操作类
            BLL.Interface.GetBusinessInReport httpClass = new BLL.Interface.GetBusinessInReport();

            return Newtonsoft.Json.JsonConvert.SerializeObject(httpClass.GetCarDispatchFinishBillList(Signs));
        }


        /// <summary>
        /// 配送：获取配送车辆信息【8.0+】
        /// </summary>
        [WebMethod(Description = "配送：获取配送车辆信息")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetDispatchCarInfo(string BelratorValue)
        {
            // Uses the same business class as the finished-bill list but its own request type,
            // GetDispatchCarInfoModel, so the two endpoints do not share fields by type.
            Model.JsonClass.GetDispatchCarInfoModel Signs = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.JsonClass.GetDispatchCarInfoModel>(BelratorValue);
            //操作类
            BLL.Interface.GetBusinessInReport httpClass = new BLL.Interface.GetBusinessInReport();

            return Newtonsoft.Json.JsonConvert.SerializeObject(httpClass.GetDispatchCarInfo(Signs));
        }

        /// <summary>
        /// 配送：配送还货【8.0+】
        /// </summary>
        [WebMethod(Description = "配送：配送还货")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetDispatchGiveBackGoodsReport(string BelratorValue)
        {
            // Routed to GetDispatchTeamUserBLL like the stop reason calls, with its own request
            // model type.
            Model.JsonClass.GetDispatchGiveBackGoodsReportModel Signs = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.JsonClass.GetDispatchGiveBackGoodsReportModel>(BelratorValue);
            //操作类
            BLL.Interface.GetDispatchTeamUserBLL httpClass = new BLL.Interface.GetDispatchTeamUserBLL();
            return Newtonsoft.Json.JsonConvert.SerializeObject(httpClass.GetDispatchGiveBackGoodsReport(Signs));
        }

        /// <summary>
        /// 获取配送组成员
        /// </summary>
        [WebMethod(Description = "获取配送组成员")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetDispatchTeamUser(string BelratorValue)
        {
            Model.JsonClass.DispatchTeamUser model = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.JsonClass.DispatchTeamUser>(BelratorValue);
            //操作类
            BLL.Interface.GetDispatchTeamUserBLL httpClass = new BLL.Interface.GetDispatchTeamUserBLL();
            // The web method is GetDispatchTeamUser, but the business call is
            // GetDispatchTeamUserInfo, so a search of the business layer for the endpoint name
            // alone will not find it.
            return Newtonsoft.Json.JsonConvert.SerializeObject(httpClass.GetDispatchTeamUserInfo(model));
        }

        /// <summary>
        /// 配送：获取配送单，表身商品明细接口（物联通表）（7.8+）
        /// </summary>
        [WebMethod(Description = "配送：获取配送单，表身商品明细接口（物联通表）（7.8+）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetDispatchBillBodyDetail(string BelratorValue)
        {
            // The request model is GetDispatchBillCourse, whose name differs from the endpoint, so
            // clients must send the fields of that model.
            Model.JsonClass.GetDispatchBillCourse bill = JsonConvert.DeserializeObject<Model.JsonClass.GetDispatchBillCourse>(BelratorValue);
            // This endpoint is the only one in this group that uses BaseInterfaceBLL, and it
            // creates that object per call like the others.
            BLL.Interface.BaseInterfaceBLL bllclass = new BLL.Interface.BaseInterfaceBLL();
            return JsonConvert.SerializeObject(bllclass.GetDispatchBillBodyDetail(bill));
        }

        /// <summary>
        /// 职员配送送达率报表【8.1+】
        /// </summary>
        [WebMethod(Description = "职员配送送达率报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetDispatchPercentageByEmployee(string BelratorValue)
        {
            // GetDispatchPercentageByEmployee is also the request type for the bill list endpoint
            // below, so a field added to it affects both calls.
            Model.JsonClass.GetDispatchPercentageByEmployee bill = JsonConvert.DeserializeObject<Model.JsonClass.GetDispatchPercentageByEmployee>(BelratorValue);
            BLL.Interface.GetDispatchTeamUserBLL bllclass = new BLL.Interface.GetDispatchTeamUserBLL();
            return JsonConvert.SerializeObject(bllclass.GetDispatchPercentageByEmployee(bill));
        }

        /// <summary>
        /// 职员配送送达率单据列表
        /// </summary>
        [WebMethod(Description = "职员配送送达率单据列表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetDispatchPercentageBillList(string BelratorValue)
        {
            Model.JsonClass.GetDispatchPercentageByEmployee bill = JsonConvert.DeserializeObject<Model.JsonClass.GetDispatchPercentageByEmployee>(BelratorValue);
            BLL.Interface.GetDispatchTeamUserBLL bllclass = new BLL.Interface.GetDispatchTeamUserBLL();
            // Uses the same request model and business class as the report above and differs only
            // in the business method, so the report and its bill list read the same filter shape.
            return JsonConvert.SerializeObject(bllclass.GetDispatchPercentageBillList(bill));
        }


        /// <summary>
        /// 未配送单据取消配送（删除，后台校验是否可删除）（7.6定制+）
        /// </summary>
        [WebMethod(Description = "未配送单据取消配送（删除，后台校验是否可删除）（7.6定制+）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string DispatchBillCancel(string BelratorValue)
        {
            // The cancellation reads its request as GetBillListByQCodeModel and goes to
            // GetBusinessInReport. This method makes no check of its own, and the outcome of that
            // call is what gets serialized.
            Model.JsonClass.GetBillListByQCodeModel d = JsonConvert.DeserializeObject<Model.JsonClass.GetBillListByQCodeModel>(BelratorValue);
            BLL.Interface.GetBusinessInReport bllclass = new BLL.Interface.GetBusinessInReport();
            return JsonConvert.SerializeObject(bllclass.DispatchBillCancel(d));
           
        }

        /// <summary>
        /// 费用审批：获取我发起的费用审批单据列表 定制+、7.8+
        /// </summary>
        [WebMethod(Description = "费用审批：获取我发起的费用审批单据列表 定制+、7.8+ By:ABC")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetMySubmitMoneyBillList(string BelratorValue)
        {
            // Both expense list endpoints take CostApprovalRequestModel and create a MoneyBill.
            // They differ only in whether GetMySubmitMoneyBillList or GetMyApprovalMoneyBillList
            // runs.
            Model.JsonClass.CostApprovalRequestModel model = JsonConvert.DeserializeObject<Model.JsonClass.CostApprovalRequestModel>(BelratorValue);
            BLL.Interface.MoneyBill bllclass = new BLL.Interface.MoneyBill();
            return JsonConvert.SerializeObject(bllclass.GetMySubmitMoneyBillList(model));
        }

        /// <summary>
        /// 费用审批：获取我审批的费用审批单据列表 定制+、7.8+
        /// </summary>
        [WebMethod(Description = "费用审批：获取我审批的费用审批单据列表 定制+、7.8+ By:ABC")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetMyApprovalMoneyBillList(string BelratorValue)
        {
            Model.JsonClass.CostApprovalRequestModel model = JsonConvert.DeserializeObject<Model.JsonClass.CostApprovalRequestModel>(BelratorValue);
            BLL.Interface.MoneyBill bllclass = new BLL.Interface.MoneyBill();
            return JsonConvert.SerializeObject(bllclass.GetMyApprovalMoneyBillList(model));
        }

        /// <summary>
        /// 费用审批：获取费用审批单据状态 定制+、7.8+
        /// </summary>
        [WebMethod(Description = "费用审批：获取费用审批单据状态 定制+、7.8+ By:ABC")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetMoneyBillStatus(string BelratorValue)
        {
            // BillStatusRequestModel is shared with GetWorkflowBillStatus, but here it goes to
            // MoneyBill, so the same request shape is answered by two business classes.
            Model.JsonClass.BillStatusRequestModel model = JsonConvert.DeserializeObject<Model.JsonClass.BillStatusRequestModel>(BelratorValue);
            BLL.Interface.MoneyBill bllclass = new BLL.Interface.MoneyBill();
            return JsonConvert.SerializeObject(bllclass.GetMoneyBillStatus(model));
        }

        /// <summary>
        /// 流程审批：获取我发起的流程审批单据列表 7.8+
        /// </summary>
        [WebMethod(Description = "流程审批：获取我发起的流程审批单据列表 7.8+ By:ABC")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetMySubmitWorkflowBillList(string BelratorValue)
        {
            // The workflow approval calls are served by Belrator_UserKaoQin, not by MoneyBill as
            // the expense approvals are.
            Model.JsonClass.WorkflowRequestModel model = JsonConvert.DeserializeObject<Model.JsonClass.WorkflowRequestModel>(BelratorValue);
            BLL.Interface.Belrator_UserKaoQin bllclass = new BLL.Interface.Belrator_UserKaoQin();
            return JsonConvert.SerializeObject(bllclass.GetMySubmitWorkflowBillList(model));
        }

        /// <summary>
        /// 流程审批：获取我审批的流程审批单据列表 7.8+
        /// </summary>
        [WebMethod(Description = "流程审批：获取我审批的流程审批单据列表 7.8+ By:ABC")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetMyApprovalWorkflowBillList(string BelratorValue)
        {
            // Uses the same WorkflowRequestModel and Belrator_UserKaoQin class as the submitted
            // workflow list and differs only in the business method.
            Model.JsonClass.WorkflowRequestModel model = JsonConvert.DeserializeObject<Model.JsonClass.WorkflowRequestModel>(BelratorValue);
            BLL.Interface.Belrator_UserKaoQin bllclass = new BLL.Interface.Belrator_UserKaoQin();
            return JsonConvert.SerializeObject(bllclass.GetMyApprovalWorkflowBillList(model));
        }

        /// <summary>
        /// 流程审批：获取流程审批单据状态 7.8+
        /// </summary>
        [WebMethod(Description = "流程审批：获取流程审批单据状态 7.8+ By:ABC")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetWorkflowBillStatus(string BelratorValue)
        {
            // By default Json.NET ignores JSON members the model lacks. A body with extra or
            // misspelled fields therefore deserializes without error, and those values are simply
            // absent from the model.
            Model.JsonClass.BillStatusRequestModel model = JsonConvert.DeserializeObject<Model.JsonClass.BillStatusRequestModel>(BelratorValue);
            BLL.Interface.Belrator_UserKaoQin bllclass = new BLL.Interface.Belrator_UserKaoQin();
            return JsonConvert.SerializeObject(bllclass.GetWorkflowBillStatus(model));
        }


        /// <summary>
        /// The result row of UpMoreImage, UpLoadBtyBcard and UpLoadPrintBelratorBillServer.
        /// </summary>
        public class ReturnValue
        {
            /// <summary>
            /// The type is nested in the service class, so outside code names it
            /// AndroidWebSevice.ReturnValue, and Json.NET writes its properties under these exact
            /// names.
            /// </summary>
            public string ReturnValues { get; set; }
            /// <summary>
            /// IsSuccess is a string, not a bool, so it serializes as quoted text and callers must
            /// compare it as text.
            /// </summary>
            public string IsSuccess { get; set; }
            public string Message { get; set; }
            /// <summary>
            /// StatusCode is an int that defaults to 0, so a result built without setting it
            /// reports 0.
            /// </summary>
            public int StatusCode { get; set; }
        }
    }
}
