/*
 * Exposes ASMX web methods for the Android client. Each method takes one JSON string, deserializes
 * it into a request type from Model.JsonClass, passes its fields to a new BLL.Interface object,
 * and returns that object's result serialized back to JSON. Most methods first pass the request's
 * TimeStamp and OMSWebKey to DESEncrypt.VerificationSignature and return an empty string when the
 * check fails. GetPhotoList instead returns a serialized error object, and the VIP card, bill
 * attachment lookup and sign total methods skip the check. No state is kept between calls, since
 * every request builds its own business object.
 */
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Security;
using System.Web.Services;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using System.Data.OleDb;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Linq.SqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;

using System.Security.Cryptography;
using System.Web.Configuration;
using System.Web.Hosting;
using System.Web.Services.Configuration;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.ComponentModel;
using System.Collections.Concurrent;
using Microsoft.VisualBasic.FileIO;
using Model;
using BLL;
using DBUtility;
using Newtonsoft.Json;
using System.Runtime.Serialization.Json;
using System.Timers;
using ICSharpCode.SharpZipLib.Tar;
namespace EVTAVIA
{
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        /// <summary>
        /// Forwards a barcode, name, presented and consumption date ranges, bill number, workflow
        /// node, memo, state, sub-unit and user to the business layer, with no signature check.
        /// </summary>
        [WebMethod(Description = "会员的充值单")]
        public string VipCardRecharge(string BelratorValue)
        {
            // Invalid JSON makes DeserializeObject throw to the ASMX runtime, and a literal "null"
            // body yields a null value, so the field reads on the next line throw.
            Model.JsonClass.VipCardRechargeoObject value = JsonConvert.DeserializeObject<Model.JsonClass.VipCardRechargeoObject>(BelratorValue);
            BLL.Interface.GetVipCard bll = new BLL.Interface.GetVipCard();
            return JsonConvert.SerializeObject(bll.VipCardRecharge(value.Barcode, value.Name, value.PresentedDateStart, value.PresentedDateEnd, value.ConsumptionDateStart, value.ConsumptionDateEnd, value.BillNumber, value.WorkFlowNode, value.Memo, value.State, value.SubUnitID, value.UserID));
        }

        /// <summary>
        /// Uses its own request type, which carries a registration number, one date range and a
        /// material code instead of the recharge bill filters.
        /// </summary>
        [WebMethod(Description = "会员的充值明细")]
        public string GetVipCardRecharge(string BelratorValue)
        {
            Model.JsonClass.VipCardRechargeObject value = JsonConvert.DeserializeObject<Model.JsonClass.VipCardRechargeObject>(BelratorValue);
            BLL.Interface.GetVipCard bll = new BLL.Interface.GetVipCard();
            return JsonConvert.SerializeObject(bll.VipCardRechargeDetailed(value.Barcode, value.Name, value.RegistrationNumber, value.DateStart, value.DateEnd, value.MaterialCode, value.SubUnitID, value.UserID));
        }

        /// <summary>
        /// Consumption detail is filtered by barcode, name, bill number, a start/end date pair,
        /// material code, sub-unit and user, with no signature check.
        /// </summary>
        [WebMethod(Description = "会员的消费明细")]
        public string GetVipCardConsumption(string BelratorValue)
        {
            Model.JsonClass.VipCardConsumptionObject value = JsonConvert.DeserializeObject<Model.JsonClass.VipCardConsumptionObject>(BelratorValue);
            BLL.Interface.GetVipCard bll = new BLL.Interface.GetVipCard();
            return JsonConvert.SerializeObject(bll.VipCardConsumptionlis(value.Barcode, value.Name, value.BillNumber, value.StartDate, value.EndDate, value.MaterialCode, value.SubUnitID, value.UserID));
        }
        /// <summary>
        /// Lists attachments for a business-history bill by bill number, department and user,
        /// without signature verification.
        /// </summary>
        [WebMethod(Description = "经营历程单据查看相关附件")]
        public string GetBillLookFujin(string BelratorValue)
        {
            Model.JsonClass.GetBillLookFujinObject value = JsonConvert.DeserializeObject<Model.JsonClass.GetBillLookFujinObject>(BelratorValue);
            BLL.Interface.GetBusinessBillListReport bll = new BLL.Interface.GetBusinessBillListReport();
            return JsonConvert.SerializeObject(bll.GetBillLookFujin(value.BillNumber, value.DeptID, value.UserID));
        }

        /// <summary>
        /// The whole request object goes to the business layer, so a filter field added to the
        /// request type reaches the report without changing this method.
        /// </summary>
        [WebMethod(Description = "加入采购类报表，商品采购统计")]
        public string GetProcurementGoodsStat(string BelratorValue)
        {
            Model.JsonClass.GetProcurementGoodsStatObject value = JsonConvert.DeserializeObject<Model.JsonClass.GetProcurementGoodsStatObject>(BelratorValue);
            // On failed verification the client gets an empty string rather than a JSON error, so
            // the caller must treat an empty response as a rejection.
            if (DESEncrypt.VerificationSignature(value.TimeStamp, value.OMSWebKey) == false)
            {
                return "";
            }
            else
            {
                BLL.Interface.GetBusinessBillListReport bll = new BLL.Interface.GetBusinessBillListReport();

                return JsonConvert.SerializeObject(bll.GetProcurementGoodsStat(value));
            }
        }

        /// <summary>
        /// Same verify-then-report pattern as the goods statistics, grouped by supplier; the
        /// ScriptMethod attribute asks for a JSON response format.
        /// </summary>
        [WebMethod(Description = "加入采购类报表，供应商采购统计")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetProcurementSupplierStat(string BelratorValue)
        {
            Model.JsonClass.GetProcurementSupplierStatObject value = JsonConvert.DeserializeObject<Model.JsonClass.GetProcurementSupplierStatObject>(BelratorValue);
            if (DESEncrypt.VerificationSignature(value.TimeStamp, value.OMSWebKey) == false)
            {
                return "";
            }
            else
            {
                BLL.Interface.GetBusinessBillListReport bll = new BLL.Interface.GetBusinessBillListReport();

                return JsonConvert.SerializeObject(bll.GetProcurementSupplierStat(value));
            }
        }

        /// <summary>
        /// Purchase detail report, following the same verify-then-report flow and also passing the
        /// full request object.
        /// </summary>
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod(Description = "采购明细报表")]
        public string GetProcurementDetailStat(string BelratorValue)
        {
            Model.JsonClass.GetProcurementDetailObject value = JsonConvert.DeserializeObject<Model.JsonClass.GetProcurementDetailObject>(BelratorValue);
            if (DESEncrypt.VerificationSignature(value.TimeStamp, value.OMSWebKey) == false)
            {
                return "";
            }
            else
            {
                BLL.Interface.GetBusinessBillListReport bll = new BLL.Interface.GetBusinessBillListReport();

                return JsonConvert.SerializeObject(bll.GetProcurementDetailStat(value));
            }
        }

        /// <summary>
        /// Returns the photos taken by salespeople, filtered by time, salesperson, customer and
        /// type.
        /// </summary>
        [WebMethod(Description = "手机端查看业务员拍照情况，时间、业务员、客户、类型过滤，照片展示以类型，时间，客户")]
        public string GetPhotoList(string BelratorValue)
        {
            Model.JsonClass.GetPhotoListObject value = JsonConvert.DeserializeObject<Model.JsonClass.GetPhotoListObject>(BelratorValue);
            BLL.Interface.UploadImage bll = new BLL.Interface.UploadImage();
            // Unlike the other verified methods, a failed check here returns a serialized
            // TransmitObject built from error code Erro_70975, so the client receives a structured
            // error instead of an empty string.
            if (DESEncrypt.VerificationSignature(value.TimeStamp,value.OMSWebKey)==false)
            {
                return JsonConvert.SerializeObject(new Model.JsonClass.TransmitObject(StructuralErroCodeClass.Erro_70975));
            }
            // Passes sixteen arguments: paging values (SelPageIndex, PageSize, Start), owner and
            // uploader ids, bill number, state, a LifeSpan date range, photo type, customer, a
            // MaxLat/MaxLon/MinLat/MinLon box and DeptTwoId.
            return JsonConvert.SerializeObject(bll.GetBelratorUploadImageList1(value.SelPageIndex, value.UserId, value.PageSize, value.BillNumber, value.State, value.UplUserID, value.LifeSpanStart, value.LifeSpanEnd, value.PhotoType, value.CustomerID, value.MaxLat, value.MaxLon, value.MinLat, value.MinLon,value.Start,value.DeptTwoId));
        }

        /// <summary>
        /// Returns totals for a user's sign-in track over a date range, such as mileage and summed
        /// service and in-transit time, with no signature check.
        /// </summary>
        [WebMethod(Description = "在轨迹中加入里程数，总里程；业务行程表加入合计服务时间、合计在途时间、合计里程数")]
        public string GetSignTotalData(string BelratorValue)
        {
            Model.JsonClass.GetSignTotalDataObject value = JsonConvert.DeserializeObject<Model.JsonClass.GetSignTotalDataObject>(BelratorValue);
            BLL.Interface.Belrator_UserSignData bll = new BLL.Interface.Belrator_UserSignData();

            return JsonConvert.SerializeObject(bll.GetSignTotalData(value.UserID, value.Uid, value.StartDate, value.EndDate, value.SubUnitID));
        }

        /// <summary>
        /// OMSWebKey is used for verification and is also passed on to the business layer together
        /// with the search text, user and sub-unit.
        /// </summary>
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod(Description = "获取文档列表的接口")]
        public string GetDocuments(string BelratorValue)
        {
            Model.JsonClass.GetDocuments value = JsonConvert.DeserializeObject<Model.JsonClass.GetDocuments>(BelratorValue);
            if (DESEncrypt.VerificationSignature(value.TimeStamp, value.OMSWebKey) == false)
            {
                return "";
            }
            else
            {
                BLL.Interface.GetDocuments bll = new BLL.Interface.GetDocuments();

                return JsonConvert.SerializeObject(bll.GetDocumentsList(value.OMSWebKey, value.Search, value.UserID, value.SubUnitID));
            }
        }

        /// <summary>
        /// Lists document categories for a sub-unit and user once the signature has been verified.
        /// </summary>
        [WebMethod(Description = "获取文档分类接口")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetDocumentClass(string BelratorValue)
        {
            Model.JsonClass.GetDocumentClass value = JsonConvert.DeserializeObject<Model.JsonClass.GetDocumentClass>(BelratorValue);
            if (DESEncrypt.VerificationSignature(value.TimeStamp, value.OMSWebKey) == false)
            {
                return "";
            }
            else
            {
                BLL.Interface.GetDocuments bll = new BLL.Interface.GetDocuments();

                return JsonConvert.SerializeObject(bll.GetDocumentClass(value.OMSWebKey, value.SubUnitID, value.UserID));
            }
        }

        /// <summary>
        /// Lists attachment files for orders, drafts or business-history bills, where Type and
        /// Param select the bill.
        /// </summary>
        [WebMethod(Description = "订单、草稿、经营历程,获取单据附件列表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetGraspBillFileList(string BelratorValue)
        {
            Model.JsonClass.GraspBillFileList value = JsonConvert.DeserializeObject<Model.JsonClass.GraspBillFileList>(BelratorValue);
            if (DESEncrypt.VerificationSignature(value.TimeStamp, value.OMSWebKey) == false)
            {
                return "";
            }
            else
            {
                BLL.Interface.GetGraspBillFiles bll = new BLL.Interface.GetGraspBillFiles();

                // UserID arrives encrypted and is overwritten with the DecryptDES result keyed by
                // OMSWebKey. This happens only after verification succeeds, so the business layer
                // receives the decrypted value.
                value.UserID = DESEncrypt.DecryptDES(value.UserID, value.OMSWebKey);
                return JsonConvert.SerializeObject(bll.GetGraspBillFileList( value.Param, value.UserID, value.DeptID, value.Type));
            }
        }

        /// <summary>
        /// Returns one attachment in the string form produced by DownLoadGraspBillFileStr, which is
        /// located by ID together with its file path, original path and directory.
        /// </summary>
        [WebMethod(Description = "下载单据单个附件")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetGraspBillFile(string BelratorValue)
        {
            Model.JsonClass.GraspBillFile value = JsonConvert.DeserializeObject<Model.JsonClass.GraspBillFile>(BelratorValue);
            if (DESEncrypt.VerificationSignature(value.TimeStamp, value.OMSWebKey) == false)
            {
                return "";
            }
            else
            {
                BLL.Interface.GetGraspBillFiles bll = new BLL.Interface.GetGraspBillFiles();

                // UserID is decrypted in the same way as in the list method, so both attachment
                // calls give the business layer the same form of user id.
                value.UserID = DESEncrypt.DecryptDES(value.UserID, value.OMSWebKey);
                return JsonConvert.SerializeObject(bll.DownLoadGraspBillFileStr(value.Param, value.ID, value.UserID, value.DeptID, value.FilePath,value.FilePathOr,value.FileDirectory,value.Type));
            }
        }

        /// <summary>
        /// Saves a comment on an uploaded photo after signature verification.
        /// </summary>
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod(Description = "提交照片评论数据")]
        public string SubmitPhotoReply(string BelratorValue)
        {
            Model.JsonClass.PhotoReply value = JsonConvert.DeserializeObject<Model.JsonClass.PhotoReply>(BelratorValue);
            if (DESEncrypt.VerificationSignature(value.TimeStamp, value.OMSWebKey) == false)
            {
                return "";
            }
            else
            {
                BLL.Interface.Belrator_UpLoadImage_Reply bll = new BLL.Interface.Belrator_UpLoadImage_Reply();

                // Forwards the comment content, the reply person, the commenter's longitude,
                // latitude and address, and the modifying user. Unlike the attachment methods, no
                // id is decrypted here.
                return JsonConvert.SerializeObject(bll.SubmitPhotoReply(value.OMSWebKey, value.Uid, value.Content, value.ReplayPersonID, value.SubUnitID, value.Longitude, value.Latitude, value.Address, value.ModifiedUserID));
            }
        }
    }
}
