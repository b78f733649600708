/*
 * Exposes ASMX web methods that carry JSON in and out for dispatch, delivery, manufacture-bill and
 * report operations. Each method takes one JSON string, BelratorValue, and deserializes it into
 * its request model from Model.JsonClass. It passes that model to a new business object from
 * BLL.Interface and serializes the result back to JSON. Calls share no state, because every call
 * builds its own serializers and business object. Four methods first check the model's CheckCode
 * and return an empty string on a mismatch, before any business object exists. SubmitDispatchBill
 * also writes a log line when a request arrives.
 */
namespace EVTAVIA
{
    using System;
    using System.Web.Script.Serialization;
    using System.Web.Script.Services;
    using System.Web.Services;
    using Model.JsonClass;

    public partial class AndroidWebSevice : WebService
    {
        /// <summary>
        /// Deserializes the request as a GetManufactureTaskBillQueryOfBillBody and returns
        /// ManufactureBillQueryBLL's result as JSON. No CheckCode is compared here, so any parsable
        /// request reaches the business layer.
        /// </summary>
        [ScriptMethod(ResponseFormat=ResponseFormat.Json), WebMethod(Description="*************")]
        public string GetManufactureTaskBillQueryOfBillBody(string BelratorValue)
        {
            GetManufactureTaskBillQueryOfBillBody model = new JavaScriptSerializer().Deserialize<GetManufactureTaskBillQueryOfBillBody>(BelratorValue);
            BLL.Interface.ManufactureBillQueryBLL bll = new BLL.Interface.ManufactureBillQueryBLL();
            // JavaScriptSerializer limits output to 2097152 characters by default, and larger
            // results make Serialize throw InvalidOperationException. Setting MaxJsonLength to
            // 0x7fffffff (int.MaxValue) removes that limit for the response. The deserializing
            // instance keeps the default, so oversized BelratorValue input is still rejected.
            return new JavaScriptSerializer { MaxJsonLength = 0x7fffffff }.Serialize(bll.GetManufactureTaskBillQueryOfBillBody(model));
        }

        /// <summary>
        /// The header query for the same manufacture task bill is handled by the same
        /// ManufactureBillQueryBLL type as the body query, through a separate instance.
        /// </summary>
        [WebMethod(Description="*************"), ScriptMethod(ResponseFormat=ResponseFormat.Json)]
        public string GetManufactureTaskBillQueryOfBillHead(string BelratorValue)
        {
            GetManufactureTaskBillQueryOfBillHead model = new JavaScriptSerializer().Deserialize<GetManufactureTaskBillQueryOfBillHead>(BelratorValue);
            BLL.Interface.ManufactureBillQueryBLL bll = new BLL.Interface.ManufactureBillQueryBLL();
            return new JavaScriptSerializer { MaxJsonLength = 0x7fffffff }.Serialize(bll.GetManufactureTaskBillQueryOfBillHead(model));
        }

        /// <summary>
        /// Cost price data is fetched through ManufactureBillQueryBLL with no CheckCode comparison.
        /// </summary>
        [ScriptMethod(ResponseFormat=ResponseFormat.Json), WebMethod(Description="*************")]
        public string GetPTypeCostPriceData(string BelratorValue)
        {
            GetPTypeCostPriceData model = new JavaScriptSerializer().Deserialize<GetPTypeCostPriceData>(BelratorValue);
            BLL.Interface.ManufactureBillQueryBLL bll = new BLL.Interface.ManufactureBillQueryBLL();
            return new JavaScriptSerializer { MaxJsonLength = 0x7fffffff }.Serialize(bll.GetPTypeCostPriceData(model));
        }

        /// <summary>
        /// This is the first of the four methods that must match a check code before any data is
        /// read; GetDaySaleList builds the detail report.
        /// </summary>
        [WebMethod(Description="报表：获取客户当日结算明细表（7.7+）"), ScriptMethod(ResponseFormat=ResponseFormat.Json)]
        public string GetBTypeDaySaleDetailReport(string BelratorValue)
        {
            GetBTypeDaySaleModel model = new JavaScriptSerializer().Deserialize<GetBTypeDaySaleModel>(BelratorValue);
            // Encrypts the caller's CheckCode with DBUtility.DESEncrypt and compares the result
            // with a fixed encoded string. The plain code never appears in this class, and only a
            // matching ciphertext lets the call continue.
            if (DBUtility.DESEncrypt.Encrypt(model.CheckCode) != "jpEw57DtzpI=")
            {
                // A rejected request returns a raw empty string, not JSON, so the client must
                // treat an empty body as a refusal rather than parse it.
                return "";
            }
            BLL.Interface.GetDaySaleList bll = new BLL.Interface.GetDaySaleList();
            return new JavaScriptSerializer { MaxJsonLength = 0x7fffffff }.Serialize(bll.GetBTypeDaySaleDetailReport(model));
        }

        /// <summary>
        /// This uses the same model type and check-code gate as the detail report, then asks
        /// GetDaySaleList for the summary version.
        /// </summary>
        [WebMethod(Description="报表：获取客户当日结算统计表（7.7+）"), ScriptMethod(ResponseFormat=ResponseFormat.Json)]
        public string GetBTypeDaySaleSumReport(string BelratorValue)
        {
            GetBTypeDaySaleModel model = new JavaScriptSerializer().Deserialize<GetBTypeDaySaleModel>(BelratorValue);
            if (DBUtility.DESEncrypt.Encrypt(model.CheckCode) != "jpEw57DtzpI=")
            {
                return "";
            }
            BLL.Interface.GetDaySaleList bll = new BLL.Interface.GetDaySaleList();
            return new JavaScriptSerializer { MaxJsonLength = 0x7fffffff }.Serialize(bll.GetBTypeDaySaleSumReport(model));
        }

        /// <summary>
        /// The balance sheet report goes through GetOneBossReport, and its model is not checked for
        /// a code.
        /// </summary>
        [WebMethod(Description="报表：获取资产负债报表（7.6定制+）"), ScriptMethod(ResponseFormat=ResponseFormat.Json)]
        public string GetBalanceSheetReport(string BelratorValue)
        {
            GetBalanceSheetReport model = new JavaScriptSerializer().Deserialize<GetBalanceSheetReport>(BelratorValue);
            BLL.Interface.GetOneBossReport bll = new BLL.Interface.GetOneBossReport();
            return new JavaScriptSerializer { MaxJsonLength = 0x7fffffff }.Serialize(bll.GetBalanceSheetReport(model));
        }

        /// <summary>
        /// The income statement report shares GetOneBossReport with the balance sheet but uses its
        /// own model type.
        /// </summary>
        [ScriptMethod(ResponseFormat=ResponseFormat.Json), WebMethod(Description="报表：获取损益报表（7.6定制+）")]
        public string GetIncomeStatementReport(string BelratorValue)
        {
            GetIncomeStatementReport model = new JavaScriptSerializer().Deserialize<GetIncomeStatementReport>(BelratorValue);
            BLL.Interface.GetOneBossReport bll = new BLL.Interface.GetOneBossReport();
            return new JavaScriptSerializer { MaxJsonLength = 0x7fffffff }.Serialize(bll.GetIncomeStatementReport(model));
        }

        /// <summary>
        /// Takes no input and touches no business object. A successful call only shows that the
        /// address and service can be reached.
        /// </summary>
        [WebMethod(Description="用来测试客户通输入的地址是否可以连接成功"), ScriptMethod(ResponseFormat=ResponseFormat.Json)]
        public string TestServerIP()
        {
            // Serializing an empty string yields the two-character JSON literal "", unlike the
            // gated methods, which return a bare empty string.
            return new JavaScriptSerializer().Serialize("");
        }

        /// <summary>
        /// PubInterModel is deserialized and passed to WeChatBaseBll, which returns the login
        /// result and its info.
        /// </summary>
        [WebMethod(Description="微信小程序，登录并获取信息（7.7+）"), ScriptMethod(ResponseFormat=ResponseFormat.Json)]
        public string WeChatLoginGetInfo(string BelratorValue)
        {
            PubInterModel Model = new JavaScriptSerializer().Deserialize<PubInterModel>(BelratorValue);
            BLL.Interface.WeChatBaseBll bll = new BLL.Interface.WeChatBaseBll();
            return new JavaScriptSerializer { MaxJsonLength = 0x7fffffff }.Serialize(bll.WeChatLoginGetInfo(Model));
        }

        /// <summary>
        /// The salesperson's bill claim is deserialized into DispatchUserGetBillObject and
        /// submitted through SubmitBill without a CheckCode comparison.
        /// </summary>
        [WebMethod(Description="业务员主动抢单提交"), ScriptMethod(ResponseFormat=ResponseFormat.Json)]
        public string DispatchUserGetBill(string BelratorValue)
        {
            DispatchUserGetBillObject model = new JavaScriptSerializer().Deserialize<DispatchUserGetBillObject>(BelratorValue);
            BLL.Interface.SubmitBill bll = new BLL.Interface.SubmitBill();
            return new JavaScriptSerializer { MaxJsonLength = 0x7fffffff }.Serialize(bll.DispatchUserGetBill(model));
        }

        [WebMethod(Description="提交单据配送数据"), ScriptMethod(ResponseFormat=ResponseFormat.Json)]
        public string SubmitDispatchBill(string BelratorValue)
        {
            // The current day formatted as yyyyMMdd becomes the first WriteLog argument. beginTime
            // is then read again, so the time text in the message comes from a second clock read.
            DateTime beginTime = DateTime.Now;
            string url = beginTime.ToString("yyyyMMdd");
            beginTime = DateTime.Now;
            // The log line is written before the body is parsed or checked, so every arrival is
            // recorded, including requests later rejected or failing to deserialize.
            UserHotRunLog.WriteLog(url, beginTime.ToString("yyyy-MM-dd HH:mm:ss") + "接收客户端请求");
            DispatchBill model = new JavaScriptSerializer().Deserialize<DispatchBill>(BelratorValue);
            // The CheckCode gate runs after logging. A wrong code still leaves a log entry but
            // never reaches SubmitBill.
            if (DBUtility.DESEncrypt.Encrypt(model.CheckCode) != "jpEw57DtzpI=")
            {
                return "";
            }
            BLL.Interface.SubmitBill bll = new BLL.Interface.SubmitBill();
            return new JavaScriptSerializer { MaxJsonLength = 0x7fffffff }.Serialize(bll.SubmitDispatchBill(model));
        }

        /// <summary>
        /// The Description repeats SubmitDispatchBill's, but this method reads dispatch bill detail
        /// through BillPosting after the same CheckCode gate.
        /// </summary>
        [ScriptMethod(ResponseFormat=ResponseFormat.Json), WebMethod(Description="提交单据配送数据")]
        public string GetDispatchBillDetail(string BelratorValue)
        {
            GetDispatchBillDetailObject model = new JavaScriptSerializer().Deserialize<GetDispatchBillDetailObject>(BelratorValue);
            if (DBUtility.DESEncrypt.Encrypt(model.CheckCode) != "jpEw57DtzpI=")
            {
                return "";
            }
            BLL.Interface.BillPosting bll = new BLL.Interface.BillPosting();
            return new JavaScriptSerializer { MaxJsonLength = 0x7fffffff }.Serialize(bll.GetDispatchBillDetail(model));
        }

        /// <summary>
        /// The share URL for a dispatch is produced by TestZT from GetDispatchShareUrlObject.
        /// </summary>
        [ScriptMethod(ResponseFormat=ResponseFormat.Json), WebMethod(Description="配送获取分享URL（7.3+）")]
        public string GetDispatchShareUrl(string BelratorValue)
        {
            GetDispatchShareUrlObject model = new JavaScriptSerializer().Deserialize<GetDispatchShareUrlObject>(BelratorValue);
            BLL.Interface.TestZT bll = new BLL.Interface.TestZT();
            return new JavaScriptSerializer { MaxJsonLength = 0x7fffffff }.Serialize(bll.GetDispatchShareUrl(model));
        }

        /// <summary>
        /// Warehouse shipping bills in their various states are read through DeliveryBLL.
        /// </summary>
        [WebMethod(Description="获取仓库发货各状态单据"), ScriptMethod(ResponseFormat=ResponseFormat.Json)]
        public string GetSaleBillDispatchData(string BelratorValue)
        {
            GetSaleBillDispatchData model = new JavaScriptSerializer().Deserialize<GetSaleBillDispatchData>(BelratorValue);
            BLL.Interface.DeliveryBLL bll = new BLL.Interface.DeliveryBLL();
            return new JavaScriptSerializer { MaxJsonLength = 0x7fffffff }.Serialize(bll.GetSaleBillDispatchData(model));
        }

        /// <summary>
        /// Submits a shipping, delivery or receipt-confirmation action on a sale bill. Each call
        /// creates its own DeliveryBLL.
        /// </summary>
        [ScriptMethod(ResponseFormat=ResponseFormat.Json), WebMethod(Description="提交销售单配送操作单据（发货、配送、回单确认）")]
        public string SubmitSaleBillDispatchData(string BelratorValue)
        {
            SubmitSaleBillDispatchData model = new JavaScriptSerializer().Deserialize<SubmitSaleBillDispatchData>(BelratorValue);
            BLL.Interface.DeliveryBLL bll = new BLL.Interface.DeliveryBLL();
            return new JavaScriptSerializer { MaxJsonLength = 0x7fffffff }.Serialize(bll.SubmitSaleBillDispatchData(model));
        }

        /// <summary>
        /// Collection data for a delivered sale bill goes to DeliveryBLL, with no CheckCode
        /// comparison in this layer.
        /// </summary>
        [ScriptMethod(ResponseFormat=ResponseFormat.Json), WebMethod(Description="提交销售单配送收款数据")]
        public string SubmitSaleBillDispatchGatheringData(string BelratorValue)
        {
            SubmitSaleBillDispatchGatheringData model = new JavaScriptSerializer().Deserialize<SubmitSaleBillDispatchGatheringData>(BelratorValue);
            BLL.Interface.DeliveryBLL bll = new BLL.Interface.DeliveryBLL();
            return new JavaScriptSerializer { MaxJsonLength = 0x7fffffff }.Serialize(bll.SubmitSaleBillDispatchGatheringData(model));
        }

        /// <summary>
        /// A dispatch cancellation for a sale bill is forwarded to DeliveryBLL unchanged after
        /// deserialization.
        /// </summary>
        [WebMethod(Description="提交销售单配送取消操作"), ScriptMethod(ResponseFormat=ResponseFormat.Json)]
        public string SubmitSaleBillDispatchCancel(string BelratorValue)
        {
            SubmitSaleBillDispatchCancel model = new JavaScriptSerializer().Deserialize<SubmitSaleBillDispatchCancel>(BelratorValue);
            BLL.Interface.DeliveryBLL bll = new BLL.Interface.DeliveryBLL();
            return new JavaScriptSerializer { MaxJsonLength = 0x7fffffff }.Serialize(bll.SubmitSaleBillDispatchCancel(model));
        }

        /// <summary>
        /// The first part of the dispatch list (orders, drafts, history) comes from
        /// GetBusinessInReport. IsJG is called on the same instance and model before the list query
        /// runs.
        /// </summary>
        [WebMethod(Description="配送单据列表接口第一部分(订单，草稿，历程)"), ScriptMethod(ResponseFormat=ResponseFormat.Json)]
        public string GetDispatchBillList(string BelratorValue)
        {
            GetDispatchBillListModel model = new JavaScriptSerializer().Deserialize<GetDispatchBillListModel>(BelratorValue);
            BLL.Interface.GetBusinessInReport bll = new BLL.Interface.GetBusinessInReport();
            bool sss = bll.IsJG(model);
            return new JavaScriptSerializer { MaxJsonLength = 0x7fffffff }.Serialize(bll.GetDispatchBillList(model));
        }

        /// <summary>
        /// The car-load bill list is served by GetBusinessInReport from
        /// GetDispatchCarLoadBillListModel.
        /// </summary>
        [ScriptMethod(ResponseFormat=ResponseFormat.Json), WebMethod(Description="装车单：获取配送装车单单据列表")]
        public string GetDispatchCarLoadBillList(string BelratorValue)
        {
            GetDispatchCarLoadBillListModel model = new JavaScriptSerializer().Deserialize<GetDispatchCarLoadBillListModel>(BelratorValue);
            BLL.Interface.GetBusinessInReport bll = new BLL.Interface.GetBusinessInReport();
            return new JavaScriptSerializer { MaxJsonLength = 0x7fffffff }.Serialize(bll.GetDispatchCarLoadBillList(model));
        }

        /// <summary>
        /// The car-load progress for dispatch bills is read through GetBusinessInReport.
        /// </summary>
        [WebMethod(Description="装车单：获取配送单据进度"), ScriptMethod(ResponseFormat=ResponseFormat.Json)]
        public string GetDispatchBillStatusList(string BelratorValue)
        {
            GetDispatchBillStatusListModel model = new JavaScriptSerializer().Deserialize<GetDispatchBillStatusListModel>(BelratorValue);
            BLL.Interface.GetBusinessInReport bll = new BLL.Interface.GetBusinessInReport();
            return new JavaScriptSerializer { MaxJsonLength = 0x7fffffff }.Serialize(bll.GetDispatchBillStatusList(model));
        }

        /// <summary>
        /// The operation history of a dispatch bill comes from GetBusinessInReport.
        /// </summary>
        [ScriptMethod(ResponseFormat=ResponseFormat.Json), WebMethod(Description="配送：获取配送，单据操作历程记录")]
        public string GetDispatchBillCourse(string BelratorValue)
        {
            GetDispatchBillCourse model = new JavaScriptSerializer().Deserialize<GetDispatchBillCourse>(BelratorValue);
            BLL.Interface.GetBusinessInReport bll = new BLL.Interface.GetBusinessInReport();
            return new JavaScriptSerializer { MaxJsonLength = 0x7fffffff }.Serialize(bll.GetDispatchBillCourse(model));
        }

        /// <summary>
        /// A request to resume dispatch is passed to GetDispatchTeamUserBLL.
        /// </summary>
        [ScriptMethod(ResponseFormat=ResponseFormat.Json), WebMethod(Description="提交操作恢复配送接口")]
        public string SubmitDispatchRecover(string BelratorValue)
        {
            SubmitDispatchRecover model = new JavaScriptSerializer().Deserialize<SubmitDispatchRecover>(BelratorValue);
            BLL.Interface.GetDispatchTeamUserBLL bll = new BLL.Interface.GetDispatchTeamUserBLL();
            return new JavaScriptSerializer { MaxJsonLength = 0x7fffffff }.Serialize(bll.SubmitDispatchRecover(model));
        }

        /// <summary>
        /// Completion bill data is submitted through ManufactureBillQueryBLL, with no CheckCode
        /// comparison.
        /// </summary>
        [WebMethod(Description="*************"), ScriptMethod(ResponseFormat=ResponseFormat.Json)]
        public string SubmitCompletionBillDataByGraspGM(string BelratorValue)
        {
            SubmitCompletionBillDataByGraspGM model = new JavaScriptSerializer().Deserialize<SubmitCompletionBillDataByGraspGM>(BelratorValue);
            BLL.Interface.ManufactureBillQueryBLL bll = new BLL.Interface.ManufactureBillQueryBLL();
            return new JavaScriptSerializer { MaxJsonLength = 0x7fffffff }.Serialize(bll.SubmitCompletionBillDataByGraspGM(model));
        }

        /// <summary>
        /// Pick bill data follows the same path as the completion submission, through
        /// ManufactureBillQueryBLL.
        /// </summary>
        [ScriptMethod(ResponseFormat=ResponseFormat.Json), WebMethod(Description="*************")]
        public string SubmitPickBillDataByGraspGM(string BelratorValue)
        {
            SubmitPickBillDataByGraspGM model = new JavaScriptSerializer().Deserialize<SubmitPickBillDataByGraspGM>(BelratorValue);
            BLL.Interface.ManufactureBillQueryBLL bll = new BLL.Interface.ManufactureBillQueryBLL();
            return new JavaScriptSerializer { MaxJsonLength = 0x7fffffff }.Serialize(bll.SubmitPickBillDataByGraspGM(model));
        }
    }
}
