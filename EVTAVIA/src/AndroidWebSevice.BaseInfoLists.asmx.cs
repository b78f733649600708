/*
 * Each web method takes one JSON string, BelratorValue, and deserializes it with WLTNT.Json into a
 * request model. It builds a fresh business-layer object, passes the model or selected fields to
 * it, and returns the result serialized back to a JSON string. No state is shared between methods
 * or calls, so the methods can be called in any order. Some methods return an empty string when
 * the request is null or carries the wrong version. Others pass whatever was deserialized straight
 * through, and GetUserLimits returns the business-layer string as-is.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Script.Serialization;
using WLTNT.Json;
using Model.JsonClass;
using Model;
using BLL;
using System.Web.Services;
using ICSharpCode.SharpZipLib.Zip;
using System.Drawing.Imaging;
using BLL.Interface;
using BLL.Factory;
using System.Web.Script.Services;

namespace EVTAVIA
{
    /// <summary>
    /// AndroidWebSevice 的摘要说明
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        /// <summary>
        /// Returns reply data for one photo, looked up by the id, guid, userID and androidid fields
        /// of the request.
        /// </summary>
        [WebMethod(Description = "获取照片的评论数据")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetPhotoReplyList(string BelratorValue)
        {
            PhotoReplyList ObjDataclass = WLTNT.Json.JsonConvert.DeserializeObject<PhotoReplyList>(BelratorValue);
            // A request that deserializes to null gets an empty string back rather than serialized
            // JSON.
            if (ObjDataclass == null) return "";
            Belrator_UpLoadImage_Reply DBPhotoInfoClass = new BLL.Interface.Belrator_UpLoadImage_Reply();
            return WLTNT.Json.JsonConvert.SerializeObject(DBPhotoInfoClass.GetPhotoReplyList(ObjDataclass.id, ObjDataclass.guid, ObjDataclass.userID, ObjDataclass.androidid));
        }
        /// <summary>
        /// 获取服务器当前时间
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取服务器当前时间")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetDateTime(string BelratorValue)
        {
            // The request is read only to check that it is not null, and none of its fields are
            // used afterwards.
            GetDateTime ObjCBS = WLTNT.Json.JsonConvert.DeserializeObject<GetDateTime>(BelratorValue);
            if (ObjCBS == null) return "";
            // Uses the server's local clock. Month and day have no leading zero, and hours use the
            // 24-hour clock, so single-digit months and days come out as one character.
            string sDateTime = DateTime.Now.ToString("yyyy-M-d HH:mm:ss");
            ServerTime m = new ServerTime();
            m.STime = sDateTime;
            return WLTNT.Json.JsonConvert.SerializeObject(m);
        }
        /// <summary>
        /// 在线获取权限 小程序在用的接口
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "在线获取权限 小程序在用的接口")]
        public string GetUserLimits(string BelratorValue)
        {
            // Any exception here, including one from deserializing malformed JSON, is turned into
            // a fixed text reply.
            try
            {
                UserLimits ObjCBS = WLTNT.Json.JsonConvert.DeserializeObject<UserLimits>(BelratorValue);
                WeChatBaseBll DBCommCrud = new WeChatBaseBll();
                // The business layer already returns a string, so it is passed back without
                // another serialization step.
                return DBCommCrud.GetUserLimits(ObjCBS);
            }
            catch (Exception e)
            {
                // The caller receives plain Chinese text, not JSON, so clients must check for this
                // exact string before parsing.
                return "内部异常";
            }
        }

        /// <summary>
        /// 获取操作员
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获蓝川操作员")]
        public string GetWltUser(string BelratorValue)
        {
            // This and the other PBSGetObject lookups below pass the deserialized object on with
            // no null or version check. Each one differs only in which WeChatBaseBll method it
            // calls.
            PBSGetObject ObjCBS = WLTNT.Json.JsonConvert.DeserializeObject<PBSGetObject>(BelratorValue);
            WeChatBaseBll DBCommCrud = new WeChatBaseBll();
            return WLTNT.Json.JsonConvert.SerializeObject(DBCommCrud.GetRalmevelUser(ObjCBS));
        }
        /// <summary>
        /// 获取商品信息
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取商品信息")]
        public string GetPtypeList(string BelratorValue)
        {
            PBSGetObject ObjCBS = WLTNT.Json.JsonConvert.DeserializeObject<PBSGetObject>(BelratorValue);
            WeChatBaseBll DBCommCrud = new WeChatBaseBll();
            return WLTNT.Json.JsonConvert.SerializeObject(DBCommCrud.GetPtypeList(ObjCBS));
        }
        /// <summary>
        /// 获取仓库信息
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取仓库信息")]
        public string GetStockList(string BelratorValue)
        {
            PBSGetObject ObjCBS = WLTNT.Json.JsonConvert.DeserializeObject<PBSGetObject>(BelratorValue);
            WeChatBaseBll DBCommCrud = new WeChatBaseBll();
            return WLTNT.Json.JsonConvert.SerializeObject(DBCommCrud.GetStockList(ObjCBS));
        }
        /// <summary>
        /// 获取往来单位信息
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取往来单位信息")]
        public string GetBtypeList(string BelratorValue)
        {
            PBSGetObject ObjCBS = WLTNT.Json.JsonConvert.DeserializeObject<PBSGetObject>(BelratorValue);
            WeChatBaseBll DBCommCrud = new WeChatBaseBll();
            // The business call used for the counterparty list is GetCustomerWx, not a method
            // named after Btype.
            return WLTNT.Json.JsonConvert.SerializeObject(DBCommCrud.GetCustomerWx(ObjCBS));
        }
        /// <summary>
        /// 获取经手人信息
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取经手人信息")]
        public string GetEmployeeList(string BelratorValue)
        {
            PBSGetObject ObjCBS = WLTNT.Json.JsonConvert.DeserializeObject<PBSGetObject>(BelratorValue);
            WeChatBaseBll DBCommCrud = new WeChatBaseBll();
            return WLTNT.Json.JsonConvert.SerializeObject(DBCommCrud.GetEmployeeList(ObjCBS));
        }

        /// <summary>
        /// 获取门部信息
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取门部信息")]
        public string GetDepartmentList(string BelratorValue)
        {
            PBSGetObject ObjCBS = WLTNT.Json.JsonConvert.DeserializeObject<PBSGetObject>(BelratorValue);
            WeChatBaseBll DBCommCrud = new WeChatBaseBll();
            return WLTNT.Json.JsonConvert.SerializeObject(DBCommCrud.GetDepartmentList(ObjCBS));
        }

        /// <summary>
        /// 获取单据类型信息
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取单据类型信息")]
        public string GetBillTypeList(string BelratorValue)
        {
            GetBillTypeObject ObjCBS = WLTNT.Json.JsonConvert.DeserializeObject<GetBillTypeObject>(BelratorValue);
            WeChatBaseBll DBCommCrud = new WeChatBaseBll();
            // The whole object is passed along with five of its own fields. If deserialization
            // yields null, reading ObjCBS.WebID throws a NullReferenceException before the
            // business layer is reached.
            return WLTNT.Json.JsonConvert.SerializeObject(DBCommCrud.GetBillTypeList(ObjCBS, ObjCBS.WebID, ObjCBS.userid, ObjCBS.Androidid, ObjCBS.language, ObjCBS.IsMarketExt));
        }

        /// <summary>
        /// 获取分支机构信息
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取分支机构信息")]
        public string GetSTypeList(string BelratorValue)
        {
            PBSGetObject ObjCBS = WLTNT.Json.JsonConvert.DeserializeObject<PBSGetObject>(BelratorValue);
            WeChatBaseBll DBCommCrud = new WeChatBaseBll();
            return WLTNT.Json.JsonConvert.SerializeObject(DBCommCrud.GetSTypeList(ObjCBS));
        }
        /// <summary>
        /// 根据微信号取得用户id信息
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "根据微信号取得用户id信息")]
        public string GetUserInfoList(string BelratorValue)
        {
            Belrator_UserObject ObjCBS = WLTNT.Json.JsonConvert.DeserializeObject<Belrator_UserObject>(BelratorValue);
            WeChatBaseBll DBCommCrud = new WeChatBaseBll();
            // The user, device and language fields are passed separately alongside the full
            // request object.
            return WLTNT.Json.JsonConvert.SerializeObject(DBCommCrud.GetUserInfoList(ObjCBS, ObjCBS.userid, ObjCBS.Androidid, ObjCBS.language));
        }

        /// <summary>
        /// 今日抄单汇总数据
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "今日抄单汇总数据")]
        public string GetReportDaySumMary(string BelratorValue)
        {
            ReportDaySumObject ObjCBS = WLTNT.Json.JsonConvert.DeserializeObject<ReportDaySumObject>(BelratorValue);
            WeChatBaseBll DBCommCrud = new WeChatBaseBll();
            // iOrderBy is passed through so the business layer can choose the sort order of the
            // daily summary.
            return WLTNT.Json.JsonConvert.SerializeObject(DBCommCrud.GetReportDaySumMary(ObjCBS, ObjCBS.userid, ObjCBS.Androidid, ObjCBS.language, ObjCBS.iOrderBy));
        }

        /// <summary>
        /// 商品档案查询
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "商品档案查询")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetPTypeInfoList(string BelratorValue)
        {
            GetPTypeInfoListObject ObjCBS = WLTNT.Json.JsonConvert.DeserializeObject<GetPTypeInfoListObject>(BelratorValue);
            // The version must equal "1.1" exactly as a string, so values such as "1.10", "1.1 "
            // or a missing version all return an empty string.
            if (ObjCBS == null || ObjCBS.version != "1.1") return "";
            GetPtypeInfoBLL DBCommCrud = new GetPtypeInfoBLL();
            return WLTNT.Json.JsonConvert.SerializeObject(DBCommCrud.GetPTypeInfoList(ObjCBS));
        }

        /// <summary>
        /// 商品单位信息查询
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "商品单位信息查询")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetPTypeUnitList(string BelratorValue)
        {
            GetPTypeUnitListObject ObjCBS = WLTNT.Json.JsonConvert.DeserializeObject<GetPTypeUnitListObject>(BelratorValue);
            if (ObjCBS == null || ObjCBS.version != "1.1") return "";
            GetPtypeInfoBLL DBCommCrud = new GetPtypeInfoBLL();
            // Paging is left to the business layer, which receives pagesize and page unchanged
            // from the client.
            return WLTNT.Json.JsonConvert.SerializeObject(DBCommCrud.GetPTypeUnitList(ObjCBS, ObjCBS.userid,ObjCBS.Androidid,ObjCBS.pagesize,ObjCBS.page));
        }

        /// <summary>
        /// 微信推送报表
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "微信推送报表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetReportFormPush(string BelratorValue)
        {
            GetReportFormPushObject ObjCBS = WLTNT.Json.JsonConvert.DeserializeObject<GetReportFormPushObject>(BelratorValue);
            // The same exact "1.1" version gate applies. ReportType selects which pushed report
            // the business layer builds.
            if (ObjCBS == null || ObjCBS.version != "1.1") return "";
            GetPtypeInfoBLL DBCommCrud = new GetPtypeInfoBLL();
            return WLTNT.Json.JsonConvert.SerializeObject(DBCommCrud.GetReportFormPush(ObjCBS, ObjCBS.userid, ObjCBS.Androidid, ObjCBS.ReportType));
        }

        /// <summary>
        /// 获取往来单位详情接口
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取往来单位详情接口")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetBTypeDetailInfo(string BelratorValue)
        {
            GetBTypeDetailInfoObject ObjCBS = WLTNT.Json.JsonConvert.DeserializeObject<GetBTypeDetailInfoObject>(BelratorValue);
            WeChatBaseBll DBCommCrud = new WeChatBaseBll();
            // The request goes through unchecked, and WeChatBaseBll reads whatever fields it needs
            // from it.
            return WLTNT.Json.JsonConvert.SerializeObject(DBCommCrud.GetBTypeDetailInfo(ObjCBS));
        }

        /// <summary>
        /// 获取商品详情接口
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取商品详情接口")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetPTypeDetailInfo(string BelratorValue)
        {
            GetPTypeDetailInfoObject ObjCBS = WLTNT.Json.JsonConvert.DeserializeObject<GetPTypeDetailInfoObject>(BelratorValue);
            WeChatBaseBll DBCommCrud = new WeChatBaseBll();
            return WLTNT.Json.JsonConvert.SerializeObject(DBCommCrud.GetPTypeDetailInfo(ObjCBS));
        }

        /// <summary>
        /// Hands the deserialized portrait data to the static UserPortrayalMaDao.upload. Once
        /// upload returns, the method returns an empty string, so the caller gets no result data.
        /// </summary>
        [WebMethod(Description = "75 Client Portrait")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string UploadUserPortrayal(string BelratorValue)
        {
            UploadUserPortrayalObject obj = WLTNT.Json.JsonConvert.DeserializeObject<UploadUserPortrayalObject>(BelratorValue);
            UserPortrayalMaDao.upload(obj);
            return "";
        }

        /// <summary>
        /// 业务员回款统计报表
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "业务员回款统计报表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetEmpSaleCollectionReport(string BelratorValue)
        {
            EmpSaleCollectionReportModel model = WLTNT.Json.JsonConvert.DeserializeObject<EmpSaleCollectionReportModel>(BelratorValue);
            // This report checks for version "1.0", not the "1.1" required by the product and push
            // methods above.
            if (model == null || model.version != "1.0") return "";

            // Only five scalar fields reach GetEmpSaleCollectionReport, and the model object
            // itself is not passed.
            GetDaySaleList bll = new GetDaySaleList();
            return WLTNT.Json.JsonConvert.SerializeObject(bll.GetEmpSaleCollectionReport(model.userid, model.Androidid, model.language, model.page, model.pagesize));
        }
        /// <summary>
        /// 提交费用申请单（7.2）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "提交费用申请单（7.2）")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string SubmitMoneyBill(string BelratorValue)
        {
            var json = WLTNT.Json.JsonConvert.DeserializeObject<SubmitMoneyBillModel>(BelratorValue);

            // A null request throws here when iType is read. For the sales-receipt type, a receipt
            // is submitted first.
            if (json.iType == (int)MMBillType.销售收款)
            {
                SubmitBill submitBll = new SubmitBill();
                // The receipt uses the member, user id, VIP type and detail lines from the
                // request, together with the fixed printer status BSXSTK_2_9_x.
                bool state = submitBll.SubmitBillReceipt(json.MoneyBillModel.Member, json.MoneyBillModel.UserId, json.iVipType, VPrinterServerStatus.BSXSTK_2_9_x, json.MoneyBillModel.DETAILSIN);
            }

            // GetHandleResult runs for every bill type, so a sales-receipt request goes through
            // both SubmitBillReceipt and this handler. Only this handler's result is returned.
            MoneyBill bll = new MoneyBill();
            return WLTNT.Json.JsonConvert.SerializeObject(bll.GetHandleResult(json));
        }

        /// <summary>
        /// 获取费用申请单列表（7.2）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取费用申请单列表（7.2）")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetMoneyBillList(string BelratorValue)
        {
            // The list query model is passed to MoneyBill without any null or version check.
            var json = WLTNT.Json.JsonConvert.DeserializeObject<GetMoneyBillListModel>(BelratorValue);

            MoneyBill bll = new MoneyBill();
            return WLTNT.Json.JsonConvert.SerializeObject(bll.GetMoneyBillList(json));
        }
    }
}
