/*
 * Serves the stock, balance, sales, virtual-stock, visit-count and payable/receivable report
 * endpoints of the AndroidWebSevice partial class, using Newtonsoft's JsonConvert for both reading
 * and writing. Apart from UpLoadBtyBcard, each method deserializes BelratorValue and calls
 * IdentityFunction.Verification on the request header, accepting only a result of 200. It then
 * forwards the header and request data to ReportBLL, or in one branch ReportBaseBLL, and
 * serializes the result. Six methods also refuse any body whose BaseWhereStr has content. Most
 * wrap their work in a catch that returns an empty string, so a failed check, a refused filter and
 * an exception all produce the same empty response. UpLoadBtyBcard reports errors as a status list
 * instead, and BaiFangCount and GetBTypeAPTotalReport catch nothing.
 */
using BLL.Interface;
using Model;
using Model.JsonClass;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using BLL.Report;


namespace EVTAVIA
{
    /// <summary>
    /// AndroidWebSevice 的摘要说明
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        /// <summary>
        /// 下载客户单
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "下载客户单")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string UpLoadBtyBcard(string BelratorValue)
        {
            // The list is used only in the catch block. On success, the serialized UpLoadBtyBcard
            // result is returned directly.
            List<ReturnValue> List = new List<ReturnValue>();
            try
            {
                // This method makes no IdentityFunction.Verification call. Header and Body are
                // passed separately to Belrator_BillIndex.UpLoadBtyBcard.
                UpLoadBtyBcardRootObject Model = JsonConvert.DeserializeObject<UpLoadBtyBcardRootObject>(BelratorValue);
                Belrator_BillIndex Index = new Belrator_BillIndex();
                return JsonConvert.SerializeObject(Index.UpLoadBtyBcard(Model.Header, Model.Body));
            }
            catch (Exception ex)
            {
                // Any exception thrown in the try block becomes a one-element JSON array whose
                // only entry has StatusCode err69980. The report methods below return an empty
                // string instead.
                List.Add(new ReturnValue() { StatusCode = (int)ErrCode.err69980 });
                return JsonConvert.SerializeObject(List);
            }
        }

        /// <summary>
        /// 余额数据
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "余额数据")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStockARTotalReport(string BelratorValue)
        {
            try
            {
                // GetStockARTotalReport is used here as the request type, although this class also
                // has a method of that name. In a declaration, C# resolves the name to the type.
                GetStockARTotalReport Model = JsonConvert.DeserializeObject<GetStockARTotalReport>(BelratorValue);
                // Verification must return exactly 200. Any other code ends the call with an empty
                // string and no reason given.
                if (IdentityFunction.Verification(Model.Header) != 200)
                {
                    return "";
                }
                else
                {
                    // The body, BillType, GroupTypeList and FilterDate come from the root object
                    // and are passed as separate arguments.
                    return JsonConvert.SerializeObject(ReportBLL.GetStockARTotalReport(Model.Header, Model.Body, Model.BillType, Model.GroupTypeList, Model.FilterDate));
                }
            }
            catch (Exception ex)
            {
                // A caught exception produces the same empty string as a failed check, so the
                // client cannot tell the two apart.
                return "";
            }
        }

        /// <summary>
        /// 销售数据
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "销售数据")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetSaleTotalReport(string BelratorValue)
        {
            try
            {
                // The sale report reuses the GetStockARTotalReport request model. Unlike the
                // balance report, it passes the whole root object, so every field of the request
                // reaches ReportBLL.GetSaleTotalReport.
                GetStockARTotalReport Model = JsonConvert.DeserializeObject<GetStockARTotalReport>(BelratorValue);
                if (IdentityFunction.Verification(Model.Header) != 200)
                {
                    return "";
                }
                else
                {
                    return JsonConvert.SerializeObject(ReportBLL.GetSaleTotalReport(Model.Header, Model));
                }
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        #region 库存状况
        /// <summary>
        /// 库存状况报表
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "库存状况报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStockReport(string BelratorValue)
        {
            try
            {
                GetStockReportRootObject Model = JsonConvert.DeserializeObject<GetStockReportRootObject>(BelratorValue);
                if (IdentityFunction.Verification(Model.Header) != 200)
                {
                    return "";
                }
                else
                {
                    // A body whose BaseWhereStr has content is refused with an empty string, so
                    // only requests without it reach ReportBLL. The same check guards the linear,
                    // detail, cargo, distribution and payable/receivable reports.
                    if (Model.Body.BaseWhereStr.IsNotNullOrEmpty())
                    {
                        return "";
                    }
                }
                return JsonConvert.SerializeObject(ReportBLL.GetStockReport(Model.Header, Model.Body));
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// 库存状况线性报表
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "库存状况线性报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStockLinearReport(string BelratorValue)
        {
            try
            {
                GetStockReportRootObject Model = JsonConvert.DeserializeObject<GetStockReportRootObject>(BelratorValue);
                if (IdentityFunction.Verification(Model.Header) != 200)
                {
                    return "";
                }
                else
                {
                    if (Model.Body.BaseWhereStr.IsNotNullOrEmpty())
                    {
                        return "";
                    }
                }
                // By default, the target day count is the TargetStorageAgeDays parameter of the
                // header's UserUnit.
                int TagetValue = IdentityFunction.GetNumParage(Model.Header.UserUnit, Parage.TargetStorageAgeDays);
                // Any AgeType other than the empty string switches to TargetOnSaleAgeDays, and
                // that includes null, because null != "" is true. For example, AgeType "" keeps
                // the storage-age value, while a null AgeType picks the on-sale value.
                if (Model.AgeType != "")
                {
                    TagetValue = IdentityFunction.GetNumParage(Model.Header.UserUnit, Parage.TargetOnSaleAgeDays);
                }
                // The day count is chosen here and handed to ReportBLL already resolved. The
                // filter lists go in the order WTypeIDList, NIDList, BrandIDList, unlike the
                // Brand-before-NID order in the cargo and distribution calls, so check each
                // signature before editing.
                return JsonConvert.SerializeObject(ReportBLL.GetStockLinearReport(Model.Header, Model.Body, Model.AgeType, Model.WTypeIDList, Model.NIDList, Model.BrandIDList, Model.PTypeIDList, Model.AreaIDList, TagetValue, Model.ReportTypes));
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// 库存状况详情报表
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStockDetailReport(string BelratorValue)
        {
            try
            {
                // The detail report has its own request type but follows the same
                // verify-then-BaseWhereStr order as GetStockReport.
                GetStockDetailReportRootObject Model = JsonConvert.DeserializeObject<GetStockDetailReportRootObject>(BelratorValue);
                if (IdentityFunction.Verification(Model.Header) != 200)
                {
                    return "";
                }
                else
                {
                    if (Model.Body.BaseWhereStr.IsNotNullOrEmpty())
                    {
                        return "";
                    }
                }
                return JsonConvert.SerializeObject(ReportBLL.GetStockDetailReport(Model.Header, Model.Body));
            }
            catch (Exception ex)
            {
                return "";
            }
        }


        /// <summary>
        /// 货位库存报表
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "货位库存报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStockCargoReport(string BelratorValue)
        {
            try
            {
                // The cargo report reads GetStockAreaReportRootObject, the same request type as
                // the distribution report below. It forwards no AreaIDList or CargoIDList, so
                // those fields are ignored here.
                GetStockAreaReportRootObject Model = JsonConvert.DeserializeObject<GetStockAreaReportRootObject>(BelratorValue);
                if (IdentityFunction.Verification(Model.Header) != 200)
                {
                    return "";
                }
                else
                {
                    if (Model.Body.BaseWhereStr.IsNotNullOrEmpty())
                    {
                        return "";
                    }
                }
                return JsonConvert.SerializeObject(ReportBLL.GetStockCargoReport(Model.Header, Model.Body, Model.WTypeIDList, Model.BrandIDList, Model.NIDList, Model.PTypeIDList, Model.ReportTypes));
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// 库存分布表
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "库存分布表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStockAreaReport(string BelratorValue)
        {
            try
            {
                GetStockAreaReportRootObject Model = JsonConvert.DeserializeObject<GetStockAreaReportRootObject>(BelratorValue);
                if (IdentityFunction.Verification(Model.Header) != 200)
                {
                    return "";
                }
                else
                {
                    if (Model.Body.BaseWhereStr.IsNotNullOrEmpty())
                    {
                        return "";
                    }
                }
                // The distribution report forwards the area and cargo ID lists as well as the
                // warehouse, brand, NID and product lists.
                return JsonConvert.SerializeObject(ReportBLL.GetStockAreaReport(Model.Header, Model.Body, Model.WTypeIDList, Model.BrandIDList, Model.NIDList, Model.PTypeIDList, Model.AreaIDList, Model.CargoIDList, Model.ReportTypes));
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// 商品在线库存
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "商品在线库存")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetPTypeStockQty(string BelratorValue)
        {
            try
            {
                GetPTypeStockQtyObject Model = JsonConvert.DeserializeObject<GetPTypeStockQtyObject>(BelratorValue);
                // This method has no BaseWhereStr check. Only the header is verified before the
                // request is used.
                if (IdentityFunction.Verification(Model.Header) != 200)
                {
                    return "";
                }
                // A WTypeID of exactly "0" goes to ReportBLL.GetPTypeStockQty. Any other value,
                // null included, goes to ReportBaseBLL.GetOrgPTypeStockQty. Both receive the
                // header and the whole request.
                if (Model.WTypeID == "0")
                {
                    return JsonConvert.SerializeObject(ReportBLL.GetPTypeStockQty(Model.Header, Model));
                }
                return JsonConvert.SerializeObject(ReportBaseBLL.GetOrgPTypeStockQty(Model.Header, Model));
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        #endregion

        #region 虚拟

        /// <summary>
        /// 虚拟库存状况报表
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "虚拟库存状况报表", EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetXNStockReport(string BelratorValue)
        {

            try
            {
                // The virtual-stock report verifies only the header and has no BaseWhereStr check.
                // The whole request object goes to ReportBLL.
                GetXNStockReportRootObject Model = JsonConvert.DeserializeObject<GetXNStockReportRootObject>(BelratorValue);
                if (IdentityFunction.Verification(Model.Header) != 200)
                {
                    return "";
                }
                return JsonConvert.SerializeObject(ReportBLL.GetXNStockReport(Model.Header, Model));
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// 虚拟库存分布表
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "虚拟库存分布表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetXNStockAreaReport(string BelratorValue)
        {
            try
            {
                // This endpoint reads GetPTypeStockQtyObject, the same request type as
                // GetPTypeStockQty, so both accept the same JSON shape. There is no WTypeID branch
                // here.
                GetPTypeStockQtyObject Model = JsonConvert.DeserializeObject<GetPTypeStockQtyObject>(BelratorValue);
                if (IdentityFunction.Verification(Model.Header) != 200)
                {
                    return "";
                }
                return JsonConvert.SerializeObject(ReportBLL.GetXNStockAreaReport(Model.Header, Model));
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        #endregion

        #region 业绩统计

        /// <summary>
        /// 统计拜访数
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "统计拜访数")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string BaiFangCount(string BelratorValue)
        {
            // There is no try/catch here, so a deserialization or ReportBLL exception leaves the
            // web method instead of becoming an empty string.
            BaiFangCountRootObject Model = JsonConvert.DeserializeObject<BaiFangCountRootObject>(BelratorValue);
            if (IdentityFunction.Verification(Model.Header) != 200)
            {
                return "";
            }
            else
            {
                // BeginDate, EndDate, DepartMentIDList and El_UserIDList are forwarded as separate
                // arguments.
                return JsonConvert.SerializeObject(ReportBLL.BaiFangCount(Model.Header, Model.BeginDate, Model.EndDate, Model.DepartMentIDList, Model.El_UserIDList));
            }
        }

        #endregion

        /// <summary>
        /// 应收应付报表
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "应收应付报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBTypeAPTotalReport(string BelratorValue)
        {
            // The header and body are copied into locals before verification. As in BaiFangCount,
            // nothing is caught, so exceptions leave the method.
            GetBTypeAPTotalReportRootObject Model = JsonConvert.DeserializeObject<GetBTypeAPTotalReportRootObject>(BelratorValue);
            HeaderData hd = Model.Header;
            GetBTypeAPTotalReportBody body = Model.Body;
            if (IdentityFunction.Verification(Model.Header) != 200)
            {
                return "";
            }
            else
            {
                // This applies the same BaseWhereStr rule as the stock reports.
                if (body.BaseWhereStr.IsNotNullOrEmpty())
                {
                    return "";
                }
            }
            // Only the header local and the whole root object are passed on. The body local serves
            // only the BaseWhereStr check.
            return JsonConvert.SerializeObject(ReportBLL.GetBTypeAPTotalReport(hd, Model));
        }
    }
}
