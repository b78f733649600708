/*
 * Exposes mobile stats-board, merge-data, report, billing and cloud-print endpoints of the
 * AndroidWebSevice service. Each endpoint takes one JSON string, BelratorValue, and returns a JSON
 * string. Every method follows the same path: JsonHelper deserializes the argument into a request
 * type, a new business-layer object is created for that one call, and JsonHelper serializes the
 * object's return value as the response. No state is kept on the service between calls, and none
 * of these methods verifies identity or catches exceptions itself. The two merge-data endpoints
 * answer cid 29 with a fixed message instead of data, and SubmitExchangePrizeBill runs
 * SubmitFinBillAction first for every other cid.
 */
using BLL;
using BLL.Interface;
using DBUtility;
using Model;
using Model.JsonClass;
using static Model.JsonClass.BillSubmitGraspCloudPrintModel;
using Newtonsoft.Json;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.Services;
using Belrator_UserSignData = BLL.Interface.Belrator_UserSignData;

namespace EVTAVIA
{
    /// <summary>
    /// AndroidWebSevice 的摘要说明
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        /// <summary>
        /// Staff-visit stats board. The request is read as GetStatsBoardOfETypeVistReportObject and
        /// passed unchanged to Belrator_StatsBoardReport, whose result becomes the response.
        /// </summary>
        [WebMethod(Description = "数据看板（业务员拜访）")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetStatsBoardOfETypeVisitReport(string BelratorValue)
        {
            var dal_model = JsonHelper.DeserializeJsonToObject<GetStatsBoardOfETypeVistReportObject>(BelratorValue);
            Belrator_StatsBoardReport bll = new Belrator_StatsBoardReport();
            return JsonHelper.SerializeObject(bll.GetStatsBoardOfETypeVisitReport(dal_model));
        }

        [WebMethod(Description = "数据看板（职员销售）")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetStatsBoardOfETypeSaleReport(string BelratorValue)
        {
            // The sale board uses the same Belrator_StatsBoardReport class as the visit board, but
            // its request is read as GetStatsBoardOfBuyReportObject, so clients send the
            // buy-report shape to this endpoint.
            var dal_model = JsonHelper.DeserializeJsonToObject<GetStatsBoardOfBuyReportObject>(BelratorValue);
            Belrator_StatsBoardReport bll = new Belrator_StatsBoardReport();
            return JsonHelper.SerializeObject(bll.GetStatsBoardOfETypeSaleReport(dal_model));
        }


        [WebMethod(Description = "差异化：获取商品合并数据（7.3+）")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetDifDloadInfoByPType(string BelratorValue)
        {
            // The request must be deserialized before the branch, because its cid field decides
            // whether the business layer is called at all.
            var dal_model = JsonHelper.DeserializeJsonToObject<GetDifDloadInfoByPTypeObject>(BelratorValue);
            //操作许可检测
            if (dal_model.cid == 29)
            {
                // For cid 29, UpdateRalmevelDatabase is never created. The response is the plain
                // string that MessageClass.GetMobilePara returns for code 70986, not a serialized
                // result object.
                return MessageClass.GetMobilePara(70986);
            }
            else
            {
                // Every other cid value reaches UpdateRalmevelDatabase.GetDifDloadInfoByPType, and
                // its result is serialized as usual.
                UpdateRalmevelDatabase bll = new UpdateRalmevelDatabase();
                return JsonHelper.SerializeObject(bll.GetDifDloadInfoByPType(dal_model));
            }
        }

        [WebMethod(Description = "差异化：获取往来单位合并数据（7.3+）")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetDifDloadInfoByBType(string BelratorValue)
        {
            // This uses the same cid 29 gate and message code as GetDifDloadInfoByPType. Changing
            // that rule means changing both methods.
            var dal_model = JsonHelper.DeserializeJsonToObject<GetDifDloadInfoByBTypeObject>(BelratorValue);
            //操作许可检测
            if (dal_model.cid == 29)
            {
                return MessageClass.GetMobilePara(70986);
            }
            else
            {
                UpdateRalmevelDatabase bll = new UpdateRalmevelDatabase();
                return JsonHelper.SerializeObject(bll.GetDifDloadInfoByBType(dal_model));
            }
        }

        [WebMethod(Description = "获取商品即时库存口味分布接口（7.3+）")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetStockKWTypeAreaReport(string BelratorValue)
        {
            var dal_model = JsonHelper.DeserializeJsonToObject<GetStockKWTypeAreaReport>(BelratorValue);
            // GetStockReport here names the business-layer class, not this service's
            // GetStockReport web method. In a new expression, C# looks up only types. The same
            // class also serves GetBTypeAPARTotal and GetPTypeStockCargoQty.
            GetStockReport bll = new GetStockReport();
            return JsonHelper.SerializeObject(bll.GetStockKWTypeAreaReport(dal_model));
        }


        [WebMethod(Description = "进度任务：获取进度任务的年度（7.4+）")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetTaskScheduleYearList(string BelratorValue)
        {
            // The year list and the schedule report below both use GetBusinessInReport, each with
            // its own request type.
            var dal_model = JsonHelper.DeserializeJsonToObject<GetTaskScheduleYearListObject>(BelratorValue);
            GetBusinessInReport bll = new GetBusinessInReport();
            return JsonHelper.SerializeObject(bll.GetTaskScheduleYearList(dal_model));
        }

        [WebMethod(Description = "进度任务：获取进度任务报表（7.4+）")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetTaskScheduleReport(string BelratorValue)
        {
            var dal_model = JsonHelper.DeserializeJsonToObject<GetTaskScheduleReportObject>(BelratorValue);
            GetBusinessInReport bll = new GetBusinessInReport();
            return JsonHelper.SerializeObject(bll.GetTaskScheduleReport(dal_model));
        }

        [WebMethod(Description = " 流失客户统计表（7.5+）")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LossCustomerReport(string BelratorValue)
        {
            // The loss-customer report is handed to Belrator_BTypeNoteBLL with the request
            // unchanged.
            var dal_model = JsonHelper.DeserializeJsonToObject<LossCustomerReportObject>(BelratorValue);
            Belrator_BTypeNoteBLL bll = new Belrator_BTypeNoteBLL();
            return JsonHelper.SerializeObject(bll.LossCustomerReport(dal_model));
        }


        [WebMethod(Description = " 开单：获取往来单位的应收应付余额 7.5+ ")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetBTypeAPARTotal(string BelratorValue)
        {
            // Balances for the bill being opened come from the same GetStockReport class used for
            // stock queries.
            GetBTypeAPARTotalObject model = JsonHelper.DeserializeJsonToObject<GetBTypeAPARTotalObject>(BelratorValue);
            GetStockReport bll = new GetStockReport();
            return JsonHelper.SerializeObject(bll.GetBTypeAPARTotal(model));
        }


        [WebMethod(Description = " 开单：表身获取、搜索商品库存序列号接口 7.5+ ")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string BillBodyGetPTypeSerial(string BelratorValue)
        {
            BillBodyGetPTypeSerialObject model = JsonHelper.DeserializeJsonToObject<BillBodyGetPTypeSerialObject>(BelratorValue);
            // Serial-number lookup for bill rows goes through GetSerialTrack.
            GetSerialTrack bll = new GetSerialTrack();
            return JsonHelper.SerializeObject(bll.BillBodyGetPTypeSerial(model));
        }

        [WebMethod(Description = " 开单：商品，多货位即时库存数量获取接口 7.5+ ")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetPTypeStockCargoQty(string BelratorValue)
        {
            GetPTypeStockCargoQtyObject model = JsonHelper.DeserializeJsonToObject<GetPTypeStockCargoQtyObject>(BelratorValue);
            GetStockReport bll = new GetStockReport();
            return JsonHelper.SerializeObject(bll.GetPTypeStockCargoQty(model));
        }


        [WebMethod(Description = " 轨迹查询：获取轨迹查询管辖权限的用户列表（7.5+，小程序用） ")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetUserSignDataUserList(string BelratorValue)
        {
            GetUserSignDataUserListObject model = JsonHelper.DeserializeJsonToObject<GetUserSignDataUserListObject>(BelratorValue);
            // Belrator_UserSignData is bound by the using alias to
            // BLL.Interface.Belrator_UserSignData. That alias decides which class this endpoint
            // and the two below it call.
            Belrator_UserSignData bll = new Belrator_UserSignData();
            return JsonHelper.SerializeObject(bll.GetUserSignDataUserList(model));
        }


        [WebMethod(Description = " 轨迹查询：获取单个用户的签到轨迹数据（7.5+，小程序用） ")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetOneUserSignData(string BelratorValue)
        {
            GetOneUserSignDataObject model = JsonHelper.DeserializeJsonToObject<GetOneUserSignDataObject>(BelratorValue);
            Belrator_UserSignData bll = new Belrator_UserSignData();
            return JsonHelper.SerializeObject(bll.GetOneUserSignData(model));
        }


        [WebMethod(Description = " 巡店：获取有权限的有Gps的客户List（7.5+，小程序用） ")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetAllCustomerGps(string BelratorValue)
        {
            // This endpoint takes the general PubInterModel rather than a dedicated request type,
            // so only that model's fields reach GetAllCustomerGps.
            PubInterModel model = JsonHelper.DeserializeJsonToObject<PubInterModel>(BelratorValue);
            Belrator_UserSignData bll = new Belrator_UserSignData();
            return JsonHelper.SerializeObject(bll.GetAllCustomerGps(model));
        }

        [WebMethod(Description = "提交兑奖券单据接口")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string SubmitExchangePrizeBill(string BelratorValue)
        {
            // The bll object is created whatever the cid is. Only the financial step below depends
            // on cid.
            var dal_model = JsonHelper.DeserializeJsonToObject<SubmitExchangePrizeBillObject>(BelratorValue);
            Belrator_ExchangePrizeBillBLL bll = new Belrator_ExchangePrizeBillBLL();
            // For any cid other than 29, SubmitFinBillAction runs before AddBill. It receives ent,
            // EID, Vch and billdate from the request, plus the message string for code 72789. Its
            // return value is discarded. With cid 29, only AddBill runs.
            if (dal_model.cid != 29)
            {
                SubmitBill submitbill = new SubmitBill();
                submitbill.SubmitFinBillAction(dal_model.ent, dal_model.EID, dal_model.Vch, MessageClass.GetMobilePara(72789), dal_model.billdate);
            }
            // The response carries only the AddBill result. Nothing from SubmitFinBillAction is
            // returned to the client.
            return JsonHelper.SerializeObject(bll.AddBill(dal_model));
        }

        [WebMethod(Description = "业务分析数据接口")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetBTypeBusinessReport(string BelratorValue)
        {
            // The summary endpoint and the thirty-day detail endpoint below both read
            // GetBTypeBusinessReportObject and use Belrator_CustomerDal. They differ only in the
            // method called.
            var dal_model = JsonHelper.DeserializeJsonToObject<GetBTypeBusinessReportObject>(BelratorValue);
            Belrator_CustomerDal bll = new Belrator_CustomerDal();
            return JsonHelper.SerializeObject(bll.GetBTypeBusinessReport(dal_model));
        }

        [WebMethod(Description = "获取客户信息-业务分析近30天明细数据接口")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetBTypeBusinessThirtyDayReport(string BelratorValue)
        {
            var dal_model = JsonHelper.DeserializeJsonToObject<GetBTypeBusinessReportObject>(BelratorValue);
            Belrator_CustomerDal bll = new Belrator_CustomerDal();
            return JsonHelper.SerializeObject(bll.GetBTypeBusinessThirtyDayReport(dal_model));
        }

        [WebMethod(Description = "获取客户的拜访详情数据")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetBTypeVisitDetailData(string BelratorValue)
        {
            // The request type GetBTypeVisitDetailData has no Object suffix, but it is used the
            // same way as the other request models.
            var dal_model = JsonHelper.DeserializeJsonToObject<GetBTypeVisitDetailData>(BelratorValue);
            Belrator_CustomerDal bll = new Belrator_CustomerDal();
            return JsonHelper.SerializeObject(bll.GetBTypeVisitDetailData(dal_model));
        }

        [WebMethod(Description = "7.5 平台：工作台获取客户综合数据接口（门头，应收应付，最近开单，最近拜访）")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetWorkBenchBTypeColligateData(string BelratorValue)
        {
            var dal_model = JsonHelper.DeserializeJsonToObject<GetWorkBenchBTypeColligateDataObject>(BelratorValue);
            // The workbench customer data and the lend report below both go through AddBtypeBLL.
            AddBtypeBLL bll = new AddBtypeBLL();
            return JsonHelper.SerializeObject(bll.GetWorkBenchBTypeColligateData(dal_model));
        }


        [WebMethod(Description = "7.5 数据报表：获取客户借欠商品报表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetBTypeLendPTypeReport(string BelratorValue)
        {
            var dal_model = JsonHelper.DeserializeJsonToObject<GetBTypeLendPTypeReportObject>(BelratorValue);
            AddBtypeBLL bll = new AddBtypeBLL();
            return JsonHelper.SerializeObject(bll.GetBTypeLendPTypeReport(dal_model));
        }

        [WebMethod(Description = "7.5 收款日报汇总表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetCollectionTotalSumReport(string BelratorValue)
        {
            // The sum report and the per-staff detail report below share the
            // GetCollectionTotalSumReportObj request and the GetDaySaleList class, so both accept
            // the same JSON.
            var dal_model = JsonHelper.DeserializeJsonToObject<GetCollectionTotalSumReportObj>(BelratorValue);
            GetDaySaleList bll = new GetDaySaleList();
            return JsonHelper.SerializeObject(bll.GetCollectionTotalSumReport(dal_model));
        }


        [WebMethod(Description = "7.5 收款日报职员明细表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetCollectionTotalDetailReport(string BelratorValue)
        {
            var dal_model = JsonHelper.DeserializeJsonToObject<GetCollectionTotalSumReportObj>(BelratorValue);
            GetDaySaleList bll = new GetDaySaleList();
            return JsonHelper.SerializeObject(bll.GetCollectionTotalDetailReport(dal_model));
        }

        [WebMethod(Description = "7.5 单据提交云打印进行打印")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string BillSubmitGraspCloudPrint(string BelratorValue)
        {
            // Root here is the type brought into scope by the using static import of
            // BillSubmitGraspCloudPrintModel.
            var dal_model = JsonHelper.DeserializeJsonToObject<Root>(BelratorValue);
            BillSubmitGraspCloudPrintBLL bll = new BillSubmitGraspCloudPrintBLL();
            return JsonHelper.SerializeObject(bll.BillSubmitGraspCloudPrint(dal_model));
        }


        [WebMethod(Description = "7.5 获取用户云打印机列表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetUserCloudPrintTeamPrinterList(string BelratorValue)
        {
            var dal_model = JsonHelper.DeserializeJsonToObject<GetUserCloudPrintTeamPrinterListObj>(BelratorValue);
            // The printer list comes from the same BillSubmitGraspCloudPrintBLL class that submits
            // bills for printing.
            BillSubmitGraspCloudPrintBLL bll = new BillSubmitGraspCloudPrintBLL();
            return JsonHelper.SerializeObject(bll.GetUserCloudPrintTeamPrinterList(dal_model));
        }

    }
}
