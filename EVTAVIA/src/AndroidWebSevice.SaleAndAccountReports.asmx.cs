/*
 * Serves receivable/payable, cash-bank, sales and historical-sales reports to the Android client,
 * plus two data-package update calls. Each method deserializes BelratorValue with JsonConvert into
 * its own root object and validates it. On rejection it returns an empty string, or a one-item
 * Successs list in UpdateRalmevelDatabase; otherwise it returns the BLL.Interface result,
 * serialized with JsonConvert for the reports. Validation pairs Authority().JudgementAPPAuthority,
 * called with a numeric key, with required-field tests. Several methods skip both when the user
 * name equals Authority.VIP, and the two update calls accept only a caller whose Authority or Type
 * field equals Authority.VIP.
 */
using BLL;
using BLL.Interface;
using ICSharpCode.SharpZipLib.Zip;
using Model;
using Model.JsonClass;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;

namespace EVTAVIA
{
    /// <summary>
    /// Android对接接口
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        /// <summary>
        /// 应收应付报线性表
        /// </summary>
        [WebMethod(Description = "应收应付报线性表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBTypeAPTotalLinearReport(string BelratorValue)
        {
            #region 验证数据有效性
            // The linear report has no authority check. It is rejected only when Contents and lang
            // are both empty, so a payload with just lang set passes.
            GetBTypeAPTotalLinearReportRootObject Object = (GetBTypeAPTotalLinearReportRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(GetBTypeAPTotalLinearReportRootObject));

            //发送内容不能为空
            if (string.IsNullOrEmpty(Object.Contents) && string.IsNullOrEmpty(Object.lang))
            {
                // The report methods signal a rejection with an empty string instead of JSON, so
                // the client can tell a refusal by "".
                return "";
            }
            #endregion
            return Newtonsoft.Json.JsonConvert.SerializeObject(new BLL.Interface.GetBTypeAPTotalReport().GetBTypeAPTotalLinearReport(Object));
        }

        /// <summary>
        /// 应收明细报表
        /// </summary>
        [WebMethod(Description = "应收明细报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetReceivableListReport(string BelratorValue)
        {
            #region 验证数据有效性
            // Receivable and payable detail share GetReceivableListReportRootObject and the same
            // checks: authority key 70712 first, then a non-empty BTypeId. There is no
            // Authority.VIP bypass here.
            GetReceivableListReportRootObject Object = (GetReceivableListReportRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(GetReceivableListReportRootObject));
            OperationResults Results = new OperationResults();
            // A new OperationResults is passed on each call, but only the bool result of
            // JudgementAPPAuthority decides the return.
            if (!new Authority().JudgementAPPAuthority(Object.UserName, Results, 70712))
            {
                return "";
            }
            else
            {
                //客户ID不能为空
                if (string.IsNullOrEmpty(Object.BTypeId))
                {
                    return "";
                }
            }
            #endregion

            // Once both checks pass, the report comes from
            // GetBTypeAPTotalReport.GetReceivableListReport and is serialized with JsonConvert.
            return Newtonsoft.Json.JsonConvert.SerializeObject(new GetBTypeAPTotalReport().GetReceivableListReport(Object));
        }

        /// <summary>
        /// 应付明细报表
        /// </summary>
        [WebMethod(Description = "应付明细报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetPayableListReport(string BelratorValue)
        {
            #region 验证数据有效性
            // The checks are the same as in GetReceivableListReport; only the final call,
            // GetPayableListReport, differs.
            GetReceivableListReportRootObject Object = (GetReceivableListReportRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(GetReceivableListReportRootObject));
            OperationResults Results = new OperationResults();
            if (!new Authority().JudgementAPPAuthority(Object.UserName, Results, 70712))
            {
                return "";
            }
            else
            {
                //客户ID不能为空
                if (string.IsNullOrEmpty(Object.BTypeId))
                {
                    return "";
                }
            }
            #endregion

            return Newtonsoft.Json.JsonConvert.SerializeObject(new GetBTypeAPTotalReport().GetPayableListReport(Object));
        }


        /// <summary>
        /// 现金银行余额报表
        /// </summary>
        [WebMethod(Description = "现金银行余额报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetATypeTotalReport(string BelratorValue)
        {
            #region 验证数据有效性
            GetATypeTotalReportRootObject Object = (GetATypeTotalReportRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(GetATypeTotalReportRootObject));

            Model.OperationResults Results = new Model.OperationResults();
            // The cash-bank balance is checked against key 70763 rather than 70712, and every user
            // goes through the check, Authority.VIP included.
            if (!new Authority().JudgementAPPAuthority(Object.UserName, Results,70763))
            {
                return "";
            }
            // A missing Type is not an error here. It defaults to the text LanguageHelper returns
            // for the same key 70763 in the request's lang.
            if (string.IsNullOrEmpty(Object.Type))
            {
                Object.Type = LanguageHelper.GetKeyValue(70763, Object.lang);
            }
            #endregion
            return Newtonsoft.Json.JsonConvert.SerializeObject(new BLL.Interface.GetATypeTotalReport().GetList(Object));
        }


        /// <summary>
        /// 银行帐户明细帐功能
        /// </summary>
        [WebMethod(Description = "银行帐户明细帐功能")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetATypeDetailTotalReport(string BelratorValue)
        {
            #region 验证数据有效性
            GetATypeTotalDetailReportRootObject Object = (GetATypeTotalDetailReportRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(GetATypeTotalDetailReportRootObject));

            //特权用户验证
            if (!(Object.UserName == Authority.VIP))
            {

                // A user name equal to Authority.VIP skips both the authority check and the Type
                // default, so Type reaches GetDetailList as sent, even if empty.
                Model.OperationResults Results = new Model.OperationResults();

                if (!new Authority().JudgementAPPAuthority(Object.UserName, Results, 70763))
                {
                    return "";
                }
                if (string.IsNullOrEmpty(Object.Type))
                {
                    Object.Type = LanguageHelper.GetKeyValue(70763, Object.lang);
                }
            }
            #endregion
            // Uses the same GetATypeTotalReport class as the balance report, calling GetDetailList
            // instead of GetList.
            return Newtonsoft.Json.JsonConvert.SerializeObject(new BLL.Interface.GetATypeTotalReport().GetDetailList(Object));
        }

        /// <summary>
        /// 商品销售统计表
        /// </summary>
        [WebMethod(Description = "商品销售统计表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetPTypeSaleReport(string BelratorValue)
        {
            #region 验证数据有效性
            // The product, customer and department sales reports all parse
            // GetPTypeSaleReportRootObject. They differ only in the GetSaleReport method they
            // call.
            GetPTypeSaleReportRootObject Object = (GetPTypeSaleReportRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(GetPTypeSaleReportRootObject));

            //特权用户验证
            if (!(Object.UserName == Authority.VIP))
            {
                OperationResults Results = new OperationResults();
                // A non-VIP caller needs key 70712 and a non-empty Type. A VIP caller skips both
                // checks, so an empty Type is passed on in that case.
                if (!new Authority().JudgementAPPAuthority(Object.UserName, Results, 70712))
                {
                    return "";
                }
                else
                { //类型不能为空
                    if (string.IsNullOrEmpty(Object.Type))
                    {
                        return "";
                    }
                }
            }
            #endregion

            return Newtonsoft.Json.JsonConvert.SerializeObject(new BLL.Interface.GetSaleReport().GetPTypeSaleReport(Object));
        }


        /// <summary>
        /// 客户销售统计表
        /// </summary>
        [WebMethod(Description = "客户销售统计表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBTypeSaleReport(string BelratorValue)
        {
            // The raw payload is logged under a label from LanguageHelper key 70774 before it is
            // parsed, so malformed requests are logged too.
            Log.WriteInfo(LanguageHelper.GetKeyValue(70774), BelratorValue);
            #region 验证数据有效性
            GetPTypeSaleReportRootObject Object = (GetPTypeSaleReportRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(GetPTypeSaleReportRootObject));

            Model.OperationResults Results = new Model.OperationResults();
            //特权用户验证
            if (!(Object.UserName == Authority.VIP))
            {
                // Results is created before the VIP test in this method but is only passed to this
                // authority call.
                if (!new Authority().JudgementAPPAuthority(Object.UserName, Results, 70712))
                {
                    return "";
                }
                else
                { //类型不能为空
                    if (string.IsNullOrEmpty(Object.Type))
                    {
                        return "";
                    }
                }
            }

            #endregion

            return Newtonsoft.Json.JsonConvert.SerializeObject(new BLL.Interface.GetSaleReport().GetBTypeSaleReport(Object));
        }


        /// <summary>
        /// 职员销售统计表
        /// </summary>
        [WebMethod(Description = "职员销售统计表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetEmployeeSaleReport(string BelratorValue)
        {
            // Logs the raw request under label key 70811 before parsing.
            Log.WriteInfo(LanguageHelper.GetKeyValue(70811), BelratorValue);
            #region 验证数据有效性
            // Employee sales has its own root object, GetEmployeeSaleReportRootObject, but uses
            // the same check of key 70712 plus a required Type.
            GetEmployeeSaleReportRootObject Object = (GetEmployeeSaleReportRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(GetEmployeeSaleReportRootObject));

            //特权用户验证
            if (!(Object.UserName == Authority.VIP))
            {

                OperationResults Results = new OperationResults();
                if (!new Authority().JudgementAPPAuthority(Object.UserName, Results, 70712))
                {
                    return "";
                }
                else
                { //类型不能为空
                    if (string.IsNullOrEmpty(Object.Type))
                    {
                        return "";
                    }
                }
            }
            #endregion

            return Newtonsoft.Json.JsonConvert.SerializeObject(new BLL.Interface.GetSaleReport().GetEmployeeSaleReport(Object));
        }

        /// <summary>
        /// 部门销售统计表
        /// </summary>
        [WebMethod(Description = "部门销售统计表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetDTypeSaleReport(string BelratorValue)
        {
            // Department sales logs under key 70854, then validates like the other sales reports.
            Log.WriteInfo(LanguageHelper.GetKeyValue(70854), BelratorValue);
            #region 验证数据有效性
            GetPTypeSaleReportRootObject Object = (GetPTypeSaleReportRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(GetPTypeSaleReportRootObject));

            //特权用户验证
            if (!(Object.UserName == Authority.VIP))
            {

                OperationResults Results = new OperationResults();
                if (!new Authority().JudgementAPPAuthority(Object.UserName, Results, 70712))
                {
                    return "";
                }
                else
                { //类型不能为空
                    if (string.IsNullOrEmpty(Object.Type))
                    {
                        return "";
                    }
                }
            }
            #endregion
            return Newtonsoft.Json.JsonConvert.SerializeObject(new BLL.Interface.GetSaleReport().GetDTypeSaleReport(Object));
        }
        /// <summary>
        /// 销售明细报表
        /// </summary>
        [WebMethod(Description = "销售明细报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetSaleDetailReport(string BelratorValue)
        {

            #region 验证数据有效性
            // Sales detail uses GetSaleDetailReportRootObject, with the same VIP bypass and Type
            // requirement.
            GetSaleDetailReportRootObject Object = (GetSaleDetailReportRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(GetSaleDetailReportRootObject));

            //特权用户验证
            if (!(Object.UserName == Authority.VIP))
            {
                OperationResults Results = new OperationResults();
                if (!new Authority().JudgementAPPAuthority(Object.UserName, Results, 70712))
                {
                    return "";
                }
                else
                { //类型不能为空
                    if (string.IsNullOrEmpty(Object.Type))
                    {
                        return "";
                    }
                }
            }
            #endregion

            return Newtonsoft.Json.JsonConvert.SerializeObject(new BLL.Interface.GetSaleReport().GetSaleDetailReport(Object));
        }

        /// <summary>
        /// 商品历销数据接口（调整）
        /// </summary>
        [WebMethod(Description = "商品历销数据接口（调整）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetPTypeHistorySaleReport(string BelratorValue)
        {
            #region 验证数据有效性
            // After the same checks, historical sales goes to a different BLL class,
            // GetSaleDetailReport, through GetPTypeHistorySaleReport.
            GetPTypeHistorySaleReportObject Object = (GetPTypeHistorySaleReportObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(GetPTypeHistorySaleReportObject));

            //特权用户验证
            if (!(Object.UserName == Authority.VIP))
            {
                OperationResults Results = new OperationResults();
                if (!new Authority().JudgementAPPAuthority(Object.UserName, Results, 70712))
                {
                    return "";
                }
                else
                { //类型不能为空
                    if (string.IsNullOrEmpty(Object.Type))
                    {
                        return "";
                    }
                }
            }
            #endregion

            return Newtonsoft.Json.JsonConvert.SerializeObject(new BLL.Interface.GetSaleDetailReport().GetPTypeHistorySaleReport(Object));
        }

        /// <summary>
        /// 数据包更新接口
        /// </summary>
        [WebMethod(Description = "数据包更新接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string UpdateRalmevelDatabase(string BelratorValue)
        {

            #region 验证数据有效性
            // Checks run in order: DBPath first, then the Authority field against Authority.VIP.
            // Each failure returns a one-item Successs list whose ID holds a localized message
            // from key 67145 or 67641.
            UpdateRalmevelDatabaseRootObject Object = (UpdateRalmevelDatabaseRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(UpdateRalmevelDatabaseRootObject));

            List<Successs> SuccesssList = new List<Successs>();

            string UpdateString = "";
            //数据包绝对路径不能为空
            if (string.IsNullOrEmpty(Object.DBPath))
            {
                // Failures here come back as a JSON list, unlike the empty strings the report
                // methods return.
                UpdateString = LanguageHelper.GetKeyValue(67145);
                SuccesssList.Add(new Successs() { ID = UpdateString });
                return Newtonsoft.Json.JsonConvert.SerializeObject(SuccesssList);
            }
            //特权用户验证
            if (!(Object.Authority == Authority.VIP))
            {
                UpdateString = LanguageHelper.GetKeyValue(67641);
                SuccesssList.Add(new Successs() { ID = UpdateString });
                return Newtonsoft.Json.JsonConvert.SerializeObject(SuccesssList);
            }

            #endregion
            // On success, the string from UpdateRalmevelDatabase.Method is returned as it is,
            // without JsonConvert.
            return new BLL.Interface.UpdateRalmevelDatabase().Method(Object.DBPath, Object.FilePath, Object.Type);
        }

        /// <summary>
        /// 数据差异化下载
        /// </summary>
        [WebMethod(Description = "数据差异化下载")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string UpdateRalmevelCYDatabase(string BelratorValue)
        {
            // gZipHelper is used only after the VIP check below has passed.
            GZipHelper gZipHelper = new GZipHelper();

            #region 验证数据有效性
            UpdateRalmevelCYDatabaseRootObject Object = (UpdateRalmevelCYDatabaseRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(UpdateRalmevelCYDatabaseRootObject));

            //特权用户验证
            if (!(Object.Type == Authority.VIP))
            {
                // Here the VIP comparison uses the Type field, not UserName or Authority. A
                // mismatch returns "".
                return "";
            }

            #endregion

            // TZNR is decompressed with GZipHelper, the result is serialized again with
            // JsonConvert, and that string is passed with TZDate to the two-argument Method
            // overload.
            return new BLL.Interface.UpdateRalmevelDatabase().Method(Object.TZDate, Newtonsoft.Json.JsonConvert.SerializeObject(gZipHelper.Decompress(Object.TZNR)));
        }
    }
}
