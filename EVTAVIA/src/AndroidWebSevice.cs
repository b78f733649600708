/*
 * Exposes ASMX web methods that each take one JSON text argument, turn it into a typed request
 * object, pass that object to a business-layer class created for the call, and return the business
 * result as JSON text. No state is kept between calls, because every method builds its own request
 * object and business object, so calls may arrive in any order. Some methods first reject a
 * request whose CompanyCode or DbCode is null and return an error payload without reaching the
 * business layer; the rest pass the request on unchecked. Several request types are shared across
 * endpoints, so changing one model affects every method that deserializes it.
 */
using System.Web;
using System.Web.Services;
using BLL.Interface;
using Model.JsonClass;
using WLTNT.Json;

namespace EVTAVIA
{
    using BillPosting = BLL.Interface.BillPosting;
    using GetBossOneReport = Model.JsonClass.GetBossOneReport;

    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        #region 库存报表（7.3+）
        /// <summary>
        /// 获取商品库存货位分布接口（7.3+）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取商品库存货位分布接口（7.3+）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStockCargoAreaReport(string BelratorValue)
        {
            // The whole request arrives as JSON text in BelratorValue, and its field names must
            // match GetStockCargoAreaReportObject for the values to land. This method adds no
            // check of its own before the business call.
            GetStockCargoAreaReportObject Get = JsonConvert.DeserializeObject<GetStockCargoAreaReportObject>(BelratorValue);
            // A new GetStockReport is built for every request. The same business class also serves
            // GetCargoPTypeReport and GetInventoryWarnReport, so nothing is shared between these
            // report calls here.
            GetStockReport BLL = new GetStockReport();
            // Whatever object the business layer returns is serialized as it is, so its shape is
            // the response the client receives.
            return JsonConvert.SerializeObject(BLL.GetStockCargoAreaReport(Get));
        }

        /// <summary>
        /// 获取货位商品报表接口（7.3+）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取货位商品报表接口（7.3+）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetCargoPTypeReport(string BelratorValue)
        {
            // Follows the same deserialize, delegate and serialize path as the cargo area report,
            // with GetCargoPTypeReportObject as the request shape.
            GetCargoPTypeReportObject Get = JsonConvert.DeserializeObject<GetCargoPTypeReportObject>(BelratorValue);
            GetStockReport BLL = new GetStockReport();
            return JsonConvert.SerializeObject(BLL.GetCargoPTypeReport(Get));
        }
        #endregion

        #region 开单录入序列号校验接口（7.5+）
        /// <summary>
        /// 开单录入序列号校验接口（7.5+）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "开单录入序列号校验接口（7.5+）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string BillBodyPTypeCheckSerial(string BelratorValue)
        {
            // Serial checking goes to GetSerialTrack rather than to a report class. This endpoint
            // does no validation before the call, so whatever checking is done on the serials
            // happens inside BillBodyPTypeCheckSerial in that class.
            BillBodyPTypeCheckSerialObject Get = JsonConvert.DeserializeObject<BillBodyPTypeCheckSerialObject>(BelratorValue);
            GetSerialTrack BLL = new GetSerialTrack();
            return JsonConvert.SerializeObject(BLL.BillBodyPTypeCheckSerial(Get));
        }
        #endregion

        #region 库存预警报表（7.3+）
        /// <summary>
        /// 获取库存预警报表接口（7.3+）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取库存预警报表接口（7.3+）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetInventoryWarnReport(string BelratorValue)
        {
            // This is the third endpoint backed by GetStockReport, and the request passes through
            // without validation.
            GetInventoryWarnReportObject Get = JsonConvert.DeserializeObject<GetInventoryWarnReportObject>(BelratorValue);
            GetStockReport BLL = new GetStockReport();
            return JsonConvert.SerializeObject(BLL.GetInventoryWarnReport(Get));
        }
        #endregion

        #region 获取物联通单据编号接口
        /// <summary>
        ///  获取物联通单据编号接口
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取物联通单据编号接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBillCode(string BelratorValue)
        {
            // Unlike the report endpoints above, this one screens the request before it touches
            // the business layer.
            GetBillCodeModel Get = JsonConvert.DeserializeObject<GetBillCodeModel>(BelratorValue);
            // Both CompanyCode and DbCode must be present. If either is null, for example
            // {"CompanyCode":"A1"} with no DbCode, the error branch runs. An empty string is not
            // null, so it passes this test.
            if (Get.CompanyCode == null || Get.DbCode == null)
            {
                // The error reply is built inline as an anonymous object with State and Value. Its
                // shape is set here rather than by HttpTool.GetParameterStateReturnValue, which
                // the other guarded endpoints in this class use.
                return JsonConvert.SerializeObject(new { State = "Error", Value = "传入值错误！" });
            }
            else
            {
                // The declared type is bound before the local named BLL comes into scope, so the
                // namespace-qualified type name still resolves. The short name BillPosting on the
                // right maps to the same type through the alias at the top of the namespace.
                BLL.Interface.BillPosting BLL = new BillPosting();
                return JsonConvert.SerializeObject(BLL.GetBillCode(Get));
            }
        }
        #endregion

        #region 往来单位等待结算单据List（7.3+）
        /// <summary>
        /// 获取往来单位等待结算单据List（7.3+）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取往来单位等待结算单据List（7.3+）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBTypeWaitBillGatherList(string BelratorValue)
        {
            // Settlement-list requests go to Belrator_BTypeNoteBLL without any null screening of
            // the company or database codes here.
            GetBTypeWaitBillGatherListModel Get = JsonConvert.DeserializeObject<GetBTypeWaitBillGatherListModel>(BelratorValue);
            Belrator_BTypeNoteBLL BLL = new Belrator_BTypeNoteBLL();
            return JsonConvert.SerializeObject(BLL.GetBTypeWaitBillGatherList(Get));
        }
        #endregion

        #region 获取老板看板报表（7.3+）
        /// <summary>
        /// 获取老板看板报表（7.4+）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetOneReport(string BelratorValue)
        {
            // GetBossOneReport here is the Model.JsonClass type picked by the alias at the top of
            // the namespace, while the business class below is the different type
            // BLL.Interface.GetOneBossReport. This WebMethod carries no Description, so the
            // service help page lists it without the text its siblings show.
            GetBossOneReport Get = JsonConvert.DeserializeObject<GetBossOneReport>(BelratorValue);
            // Applies the same two-code screen as GetBillCode, but a failing request gets the
            // shared HttpTool payload instead of an inline object.
            if (Get.CompanyCode == null || Get.DbCode == null)
            {
                // The helper's return value goes back directly, without another SerializeObject
                // pass, so it is sent as that helper produces it.
                return Model.HttpTool.HttpTool.GetParameterStateReturnValue();
            }
            else
            {
                BLL.Interface.GetOneBossReport BLL = new BLL.Interface.GetOneBossReport();
                // The call goes to GetOneBossReport's GetBTypeWaitBillGatherList with the board
                // request. This is a separate method from the Belrator_BTypeNoteBLL one that the
                // GetBTypeWaitBillGatherList endpoint above uses.
                return JsonConvert.SerializeObject(BLL.GetBTypeWaitBillGatherList(Get));
            }
        }
        #endregion

        #region 单位订货报表（7.3+）
        /// <summary>
        /// 单位订货报表（7.3+）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "单位订货报表（7.3+）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetOrderReportOfBType(string BelratorValue)
        {
            // The three ordering reports (by unit, by product and by staff) all use
            // GetBusinessInReport, each with its own request type. None of them screens the codes
            // before calling it.
            GetOrderReportOfBTypeObject Get = JsonConvert.DeserializeObject<GetOrderReportOfBTypeObject>(BelratorValue);
            GetBusinessInReport BLL = new GetBusinessInReport();
            return JsonConvert.SerializeObject(BLL.GetOrderReportOfBType(Get));
        }

        #endregion

        #region 商品订货报表（7.3+）
        /// <summary>
        /// 商品订货报表（7.3+）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "商品订货报表（7.3+）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetOrderReportOfPType(string BelratorValue)
        {
            // Product-side ordering report, with the same flow as GetOrderReportOfBType and
            // GetOrderReportOfPTypeObject as the request.
            GetOrderReportOfPTypeObject Get = JsonConvert.DeserializeObject<GetOrderReportOfPTypeObject>(BelratorValue);
            GetBusinessInReport BLL = new GetBusinessInReport();
            return JsonConvert.SerializeObject(BLL.GetOrderReportOfPType(Get));
        }

        #endregion

        #region 职员订货报表（7.3+）
        /// <summary>
        /// 职员订货报表（7.3+）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "职员订货报表（7.3+）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetOrderReportOfEType(string BelratorValue)
        {
            // Staff-side ordering report, with the same flow and GetOrderReportOfETypeObject as
            // the request.
            GetOrderReportOfETypeObject Get = JsonConvert.DeserializeObject<GetOrderReportOfETypeObject>(BelratorValue);
            GetBusinessInReport BLL = new GetBusinessInReport();
            return JsonConvert.SerializeObject(BLL.GetOrderReportOfEType(Get));
        }

        #endregion

        #region A:数据看板（即时结余类报表：老板关键数据、资金构成分析、库存信息、客户近况）
        /// <summary>
        /// A:数据看板（即时结余类报表：老板关键数据、资金构成分析、库存信息、客户近况）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "A:数据看板（即时结余类报表：老板关键数据、资金构成分析、库存信息、客户近况）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStatsBoardOfInstantSumReports(string BelratorValue)
        {
            // GetStatsBoardOfInstantSumReportsObject is also the request type for the
            // GetStatsBoardOfARAPTotalReport and GetStatsBoardOfBTypeSaleTopReport endpoints
            // below, so a field change here reaches all three.
            GetStatsBoardOfInstantSumReportsObject Get = JsonConvert.DeserializeObject<GetStatsBoardOfInstantSumReportsObject>(BelratorValue);
            // Guarded board endpoints return the shared parameter-state payload from HttpTool
            // before any business object is created.
            if (Get.CompanyCode == null || Get.DbCode == null)
            {
                return Model.HttpTool.HttpTool.GetParameterStateReturnValue();
            }
            else
            {
                // Every board endpoint builds its own Belrator_StatsBoardReport, and the instance
                // lives only for this call.
                Belrator_StatsBoardReport BLL = new Belrator_StatsBoardReport();
                return JsonConvert.SerializeObject(BLL.GetStatsBoardOfInstantSumReports(Get));
            }
        }

        #endregion

        #region B:数据看板（采购关键数据）
        /// <summary>
        /// B:数据看板（采购关键数据）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "B:数据看板（采购关键数据）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStatsBoardOfBuyReport(string BelratorValue)
        {
            // GetStatsBoardOfBuyReportObject is reused by the purchase, purchase-trend, sales,
            // sales-trend, hot-product, lost-customer, sales-data and business-account endpoints,
            // eight in all. A change to that model touches every one of them.
            GetStatsBoardOfBuyReportObject Get = JsonConvert.DeserializeObject<GetStatsBoardOfBuyReportObject>(BelratorValue);
            if (Get.CompanyCode == null || Get.DbCode == null)
            {
                return Model.HttpTool.HttpTool.GetParameterStateReturnValue();
            }
            else
            {
                Belrator_StatsBoardReport BLL = new Belrator_StatsBoardReport();
                return JsonConvert.SerializeObject(BLL.GetStatsBoardOfBuyReport(Get));
            }
        }
        #endregion

        #region C: 数据看板（采购趋势）
        /// <summary>
        /// C: 数据看板（采购趋势）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "C: 数据看板（采购趋势）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStatsBoardOfBuyTrendReport(string BelratorValue)
        {
            // Purchase trend takes the same request shape as the purchase key figures, and only
            // the business method differs.
            GetStatsBoardOfBuyReportObject Get = JsonConvert.DeserializeObject<GetStatsBoardOfBuyReportObject>(BelratorValue);
            if (Get.CompanyCode == null || Get.DbCode == null)
            {
                return Model.HttpTool.HttpTool.GetParameterStateReturnValue();
            }
            else
            {
                Belrator_StatsBoardReport BLL = new Belrator_StatsBoardReport();
                return JsonConvert.SerializeObject(BLL.GetStatsBoardOfBuyTrendReport(Get));
            }
        }
        #endregion

        #region D:数据看板（销售关键数据）
        /// <summary>
        /// D:数据看板（销售关键数据）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "D:数据看板（销售关键数据）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStatsBoardOfSaleReport(string BelratorValue)
        {
            // Sales key figures are read through the purchase request type, so the same JSON
            // fields drive both purchase and sales endpoints.
            GetStatsBoardOfBuyReportObject Get = JsonConvert.DeserializeObject<GetStatsBoardOfBuyReportObject>(BelratorValue);
            if (Get.CompanyCode == null || Get.DbCode == null)
            {
                return Model.HttpTool.HttpTool.GetParameterStateReturnValue();
            }
            else
            {
                Belrator_StatsBoardReport BLL = new Belrator_StatsBoardReport();
                return JsonConvert.SerializeObject(BLL.GetStatsBoardOfSaleReport(Get));
            }
        }
        #endregion

        #region E：数据看板（销售趋势）
        /// <summary>
        /// E：数据看板（销售趋势）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "E：数据看板（销售趋势）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStatsBoardOfSaleTrendReport(string BelratorValue)
        {
            // Uses the same shared request type and code screen, and the trend data comes from
            // GetStatsBoardOfSaleTrendReport.
            GetStatsBoardOfBuyReportObject Get = JsonConvert.DeserializeObject<GetStatsBoardOfBuyReportObject>(BelratorValue);
            if (Get.CompanyCode == null || Get.DbCode == null)
            {
                return Model.HttpTool.HttpTool.GetParameterStateReturnValue();
            }
            else
            {
                Belrator_StatsBoardReport BLL = new Belrator_StatsBoardReport();
                return JsonConvert.SerializeObject(BLL.GetStatsBoardOfSaleTrendReport(Get));
            }
        }
        #endregion

        #region E：数据看板（销售趋势）
        /// <summary>
        /// E：数据看板（销售趋势）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "E：数据看板（销售趋势）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStatsBoardOfARAPTotalReport(string BelratorValue)
        {
            // Despite the sales-trend label above it, this method takes the instant-sum request
            // type and returns the result of GetStatsBoardOfARAPTotalReport.
            GetStatsBoardOfInstantSumReportsObject Get = JsonConvert.DeserializeObject<GetStatsBoardOfInstantSumReportsObject>(BelratorValue);
            if (Get.CompanyCode == null || Get.DbCode == null)
            {
                return Model.HttpTool.HttpTool.GetParameterStateReturnValue();
            }
            else
            {
                Belrator_StatsBoardReport BLL = new Belrator_StatsBoardReport();
                return JsonConvert.SerializeObject(BLL.GetStatsBoardOfARAPTotalReport(Get));
            }
        }
        #endregion

        #region G：数据看板（活跃客户排行：近30天数据）
        /// <summary>
        /// G：数据看板（活跃客户排行：近30天数据）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "G：数据看板（活跃客户排行：近30天数据）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStatsBoardOfBTypeSaleTopReport(string BelratorValue)
        {
            // The active-customer ranking uses the instant-sum request type. No date range is set
            // here, so the request passes through exactly as deserialized.
            GetStatsBoardOfInstantSumReportsObject Get = JsonConvert.DeserializeObject<GetStatsBoardOfInstantSumReportsObject>(BelratorValue);
            if (Get.CompanyCode == null || Get.DbCode == null)
            {
                return Model.HttpTool.HttpTool.GetParameterStateReturnValue();
            }
            else
            {
                Belrator_StatsBoardReport BLL = new Belrator_StatsBoardReport();
                return JsonConvert.SerializeObject(BLL.GetStatsBoardOfBTypeSaleTopReport(Get));
            }
        }
        #endregion

        #region H:数据看板（热销商品排行）
        /// <summary>
        /// H:数据看板（热销商品排行）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "H:数据看板（热销商品排行）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStatsBoardOfPTypeSaleTopReport(string BelratorValue)
        {
            // Hot-product ranking takes the shared purchase request type after the two-code
            // screen.
            GetStatsBoardOfBuyReportObject Get = JsonConvert.DeserializeObject<GetStatsBoardOfBuyReportObject>(BelratorValue);
            if (Get.CompanyCode == null || Get.DbCode == null)
            {
                return Model.HttpTool.HttpTool.GetParameterStateReturnValue();
            }
            else
            {
                Belrator_StatsBoardReport BLL = new Belrator_StatsBoardReport();
                return JsonConvert.SerializeObject(BLL.GetStatsBoardOfPTypeSaleTopReport(Get));
            }
        }
        #endregion

        #region

        /// <summary>
        /// 数据看板（流失客户统计表）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "数据看板（流失客户统计表）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStatsBoardOfLossCustomerReport(string BelratorValue)
        {
            // Lost-customer statistics follow the same guarded path: deserialize, check both
            // codes, then call the board business class.
            GetStatsBoardOfBuyReportObject Get = JsonConvert.DeserializeObject<GetStatsBoardOfBuyReportObject>(BelratorValue);
            if (Get.CompanyCode == null || Get.DbCode == null)
            {
                return Model.HttpTool.HttpTool.GetParameterStateReturnValue();
            }
            else
            {
                Belrator_StatsBoardReport BLL = new Belrator_StatsBoardReport();
                return JsonConvert.SerializeObject(BLL.GetStatsBoardOfLossCustomerReport(Get));
            }
        }
        #endregion

        #region

        /// <summary>
        /// 数据看板（销售数据）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "数据看板（销售数据）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStatsBoardOfSaleDataReport(string BelratorValue)
        {
            // This endpoint and GetStatsBoardOfBusinessAccountReport skip the CompanyCode and
            // DbCode screen, so a request that lacks them still reaches the business layer, and
            // that layer's handling decides the response.
            GetStatsBoardOfBuyReportObject Get = JsonConvert.DeserializeObject<GetStatsBoardOfBuyReportObject>(BelratorValue);
            Belrator_StatsBoardReport BLL = new Belrator_StatsBoardReport();
            return JsonConvert.SerializeObject(BLL.GetStatsBoardOfSaleDataReport(Get));
        }
        #endregion

        #region

        /// <summary>
        /// 数据看板（业务交账数据）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "数据看板（业务交账数据）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStatsBoardOfBusinessAccountReport(string BelratorValue)
        {
            // Business-account figures take the same unguarded path as the sales-data endpoint,
            // using the shared purchase request type.
            GetStatsBoardOfBuyReportObject Get = JsonConvert.DeserializeObject<GetStatsBoardOfBuyReportObject>(BelratorValue);
            Belrator_StatsBoardReport BLL = new Belrator_StatsBoardReport();
            return JsonConvert.SerializeObject(BLL.GetStatsBoardOfBusinessAccountReport(Get));
        }
        #endregion

    }
}
