/*
 * Holds two delete actions and the data classes that this controller's requests and JSON responses
 * are bound to. DeletePtypeAllTag passes a product id to the web edition service and reports the
 * outcome in a WebResResult serialized by rowsToJson. DelBtypeArea_BtypeID builds a DELETE on
 * btypearea from a comma-separated id list and answers with plain text. The nested classes carry
 * only properties and share no state: promotion rule requests with their product, partner, stock
 * and employee rows, Bluetooth print styles, bill user fields, work-log and platform styles, user
 * settings, and payment authorization request and status data.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Newtonsoft.Json;
using BLL;
using Model;
using DBUtility;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        #region 删除商品的所有附加属性
        /// <summary>
        /// Returns JSON in every case: code 0 with a success message when the service call returns,
        /// or code -1 with the exception text in errmsg when it throws.
        /// </summary>
        public string DeletePtypeAllTag(string PtypeID)
        {
            // Starts from the controller's RequestResult object and presets code to -1, so the
            // failure path only has to fill in the messages.
            WebResResult webres = RequestResult;
            webres.code = -1;
            try
            {
                // Deletion is handed to the web edition service and scoped to the current DbName;
                // anything it throws lands in the catch below.
                Editions.Web().DeletePtypeAllTag(PtypeID, DbName);
                webres.code = 0;
                webres.msg = "删除成功";
                return rowsToJson(webres);
            }
            catch (System.Exception ex)
            {
                webres.errmsg = ex.Message;
                webres.msg = "删除失败";
                return rowsToJson(webres);
            }
        }
        #endregion

        #region  批量删除往来单位和区域关系数据
        /// <summary>
        /// 批量删除往来单位和区域关系数据
        /// </summary>
        /// <param name="BtypeID">往来单位ID</param>
        /// <returns></returns>
        public ActionResult DelBtypeArea_BtypeID(string BtypeID)
        {
            // Answers with an empty body both when rows were deleted and when BtypeID is empty, so
            // an empty request and a successful delete give the same reply; "-1" comes back when
            // nothing matched or any exception was thrown.
            try
            {
                if (string.IsNullOrEmpty(BtypeID) == false)
                {
                    // Single quotes in BtypeID are doubled first, then StrToStrs receives that
                    // text with a comma separator and a single-quote wrapper, and its result is
                    // placed inside IN(...).
                    string sAreaBtypesql = "DELETE DBO.btypearea WHERE BTYPEID IN(" + Common.Helper.StringHelper.StrToStrs(BtypeID.Replace("'", "''"), ",", "'") + ")";//往来单位
                    // ms_Rows runs the statement against the "InterBLL" source, and its row count
                    // decides the reply: above zero is success, zero gives "-1".
                    if (MyClass.ms_Rows("InterBLL", sAreaBtypesql) > 0)
                    {
                        return Content("");
                    }
                    else
                    {
                        return Content("-1");
                    }
                }
                else
                {
                    return Content("");
                }
            }
            catch (System.Exception ex)
            {
                return Content("-1");
            }
        }
        #endregion
        #region 进销存模块
        #region 获取商品所有规格
        /// <summary>
        /// Row shape for a product price entry: a price name and value, its price type and the
        /// product's full name, all kept as strings.
        /// </summary>
        public class PriceList
        {
            public string Name { get; set; }
            public string Value { get; set; }
            public string PriceType { get; set; }
            public string FullName { get; set; }
        }

        #endregion
        #region 打印通用方法
        /// <summary>
        /// Generic result envelope with an integer code, a message and an untyped Data payload,
        /// which is serialized as whatever object is assigned to it.
        /// </summary>
        public class ResultModel
        {
            public int Code { get; set; }
            public string Message { get; set; }
            public Object Data { get; set; }
        }

        public partial class BluetoothPrintStyle
        {
            /// <summary>
            /// Settings of a Bluetooth print style. Margins, spacing, fixed body rows and the style
            /// body in StyleJson are all strings, so any numeric parsing happens where they are
            /// consumed.
            /// </summary>
            public string Type { get; set; }
            public string StyleName { get; set; }
            public string PaperID { get; set; }
            public string LineSpacing { get; set; }
            public string Padding { get; set; }
            public string TopMargin { get; set; }
            public string BottomMargin { get; set; }
            public string PrintTable { get; set; }
            public string PrintCombination { get; set; }
            public string BodyFixedRows { get; set; }
            public string StyleJson { get; set; }
        }

        /// <summary>
        /// Describes a user-defined bill field, linking its own id and type to a graspField name
        /// and a data type.
        /// </summary>
        public class BillUserField
        {
            public string FieldDesc { get; set; }
            public string FieldID { get; set; }
            public string FieldType { get; set; }
            public string graspField { get; set; }
            public string fieldName { get; set; }
            public string dataType { get; set; }
            public bool mustInput { get; set; }

            /// <summary>
            /// Exposes mustInput as an integer: 1 when set and 0 otherwise.
            /// </summary>
            public int GetMustInput { get { return mustInput ? 1 : 0; } }
        }

        /// <summary>
        /// Request body for fetching products by id. PtypeIds binds under its own property name,
        /// while the attribute pins ptypeid to the lowercase JSON name. The stock, partner and
        /// employee request classes below follow the same two-property pattern.
        /// </summary>
        public class GetAllPtypeByPtypeIds_Request
        {
            public string PtypeIds { get; set; }
            [JsonProperty("ptypeid")]
            public string ptypeid { get; set; }
        }

        public class GetAllStockByKtypeIds_Request
        {
            public string KtypeIds { get; set; }
            [JsonProperty("ktypeid")]
            public string ktypeid { get; set; }
        }

        public class GetAllBtypeByBtypeIds_Request
        {
            public string BtypeIds { get; set; }
            [JsonProperty("btypeid")]
            public string btypeid { get; set; }
        }

        public class GetAllEmployeeByEtypeIds_Request
        {
            public string EtypeIds { get; set; }
            [JsonProperty("etypeid")]
            public string etypeid { get; set; }
        }

        public partial class GetPtypeUnit_Request
        {
            [JsonProperty("ptypeid")]
            public string ptypeid { get; set; }
        }

        public partial class GetNewCode_Request
        {
            [JsonProperty("promoType")]
            public string promoType { get; set; }
        }

        /// <summary>
        /// 获取营销设置单据数据请求类
        /// </summary>
        public partial class GetPromoRuleDetail_Request
        {
            public string BillNumberID { get; set; }
        }

        /// <summary>
        /// 营销设置单据参数类
        /// </summary>
        public class UpdatePromoRule_Request
        {
            /// <summary>
            /// Full promotion rule sent when a rule is saved. It carries lowercase btype and ptype
            /// lists alongside BtypeData, PtypeData and PtypeGiftData, plus stock and employee
            /// scopes. Any list the JSON omits stays null.
            /// </summary>
            public string CSID { get; set; }
            public List<btypeData> btype { get; set; }
            /// <summary>
            /// The DateTime fields are non-nullable, so a request without csjssj, cszxsj, StartDate
            /// or EndDate leaves them at DateTime.MinValue.
            /// </summary>
            public DateTime csjssj { get; set; }
            public string cspl { get; set; }
            public DateTime cszxsj { get; set; }
            public string hykhfs { get; set; }
            public List<ptypeData> ptype { get; set; }
            public string ActionType { get; set; }
            /// <summary>
            /// PromoType, PromoDays, PromoPtypeQty, SumQty and GiftQty are decimals and stay 0 when
            /// absent, while StartTime and EndTime are plain strings.
            /// </summary>
            public decimal PromoType { get; set; }
            public string BillNumberID { get; set; }
            public string BillCode { get; set; }
            public string PromoName { get; set; }
            public DateTime StartDate { get; set; }
            public DateTime EndDate { get; set; }
            public decimal PromoDays { get; set; }
            public string PromoDayDetail { get; set; }
            public string StartTime { get; set; }
            public string EndTime { get; set; }
            public decimal PromoPtypeQty { get; set; }
            public string Comment { get; set; }
            public decimal SumQty { get; set; }
            public string SaleItemID { get; set; }
            public decimal GiftQty { get; set; }
            public string GiftMode { get; set; }
            public List<ptypeData> PtypeData { get; set; }
            public List<ptypeData> PtypeGiftData { get; set; }
            public List<btypeData> BtypeData { get; set; }
            public List<stockData> StockData { get; set; }
            public List<employeeData> EmployeeData { get; set; }
        }

        /// <summary>
        /// One product row of a promotion. Every value, including price, discount, quantities and
        /// unit rate, is a string, so conversion is left to whoever reads the row.
        /// </summary>
        public class ptypeData
        {
            public string pid { get; set; }
            public string PTYPEID { get; set; }  //商品编码
            public string FULLNAME { get; set; } //品名
            public string USERCODE { get; set; } //商品助记符
            public string PRICE { get; set; }    //商品售价
            public string PROMODISCOUNT { get; set; }    //促销折扣率
            public string UNITID { get; set; }   //商品单位编码
            public string UNITNUM { get; set; }  //商品单位数量，STR，如果是负数代表单位互斥
            public string UNITNAME { get; set; }  //单位单据显示文字
            public string UNITRATE { get; set; }  //单位系数
            public string QTY { get; set; }      //数量
            public string GIFTQTY { get; set; }
            public string MINIQTY { get; set; }  //起订量
            public string MAXQTY { get; set; }   //限购量
            public string LASTROW { get; set; }
            public string COMMENT { get; set; }  //摘要
        }

        /// <summary>
        /// One partner row in a promotion scope, with an id, name and mnemonic code. SONNUM is a
        /// decimal, and the stock and employee rows below share this shape with their own id field.
        /// </summary>
        public class btypeData
        {
            public string bid { get; set; }
            public string BTYPEID { get; set; } //往来单位编码
            public string FULLNAME { get; set; } //名称
            public string USERCODE { get; set; } //往来单位助记符
            public decimal SONNUM { get; set; }
        }

        public class stockData
        {
            public string KTYPEID { get; set; } //仓库ID
            public string FULLNAME { get; set; } //名称
            public string USERCODE { get; set; } //仓库助记符
            public decimal SONNUM { get; set; }
        }

        public class employeeData
        {
            public string ETYPEID { get; set; } //员工ID
            public string FULLNAME { get; set; } //名称
            public string USERCODE { get; set; } //员工助记符
            public decimal SONNUM { get; set; }
        }
        #endregion
        #region 移动办公---工作日志

        #region 工作日志样式
        /// <summary>
        /// Work-log style record whose user lists (UserArray, CheckUserList) and style body
        /// (StyleJson) are carried as strings.
        /// </summary>
        public class WorkDailyStyle
        {
            public string Field { get; set; }
            public string Name { get; set; }
            public string Operate { get; set; }
            public string UserArray { get; set; }
            public string Type { get; set; }
            public string StyleID { get; set; }
            public string StyleName { get; set; }
            public string StyleJson { get; set; }
            public string CheckUserList { get; set; }
        }

        /// <summary>
        /// One field of a work-log style. Sort and MustInput are strings here, unlike
        /// BillUserField, whose must-input flag is a bool.
        /// </summary>
        public class WorkDailyField
        {
            public string DefaultValue { get; set; }
            public string FieldName { get; set; }
            public string HintText { get; set; }
            public string Sort { get; set; }
            public string FieldID { get; set; }
            public string FieldType { get; set; }
            public string FieldTitle { get; set; }
            public string FieldHint { get; set; }
            public string MustInput { get; set; }
        }
        #endregion

        /// <summary>
        /// Links a work-log style to a user by login id, with IsTeam kept as text.
        /// </summary>
        public class DailyStyleOfUser
        {
            public string UserName { get; set; }
            public string LoginID { get; set; }
            public string IsTeam { get; set; }
        }

        #endregion
        #region 移动办公---工作平台样式模块
        /// <summary>
        /// Platform style record. Like WorkDailyStyle, it keeps user lists and the style body as
        /// strings, and adds OprSign and StyleCode.
        /// </summary>
        public class UserPaltformStyle
        {
            public string OprSign { get; set; }
            public string StyleCode { get; set; }
            public string userList { get; set; }
            public string Type { get; set; }
            public string StyleID { get; set; }
            public string StyleName { get; set; }
            public string StyleJson { get; set; }
            public string CheckUserList { get; set; }
        }

        public class UserPlatformStyleOfUser
        {
            public string istId { get; set; }
            public string userId { get; set; }
            public string LoginID { get; set; }
            public string IsTeam { get; set; }
        }
        #endregion
        #region 移动办公---员工功能、授权
        /// <summary>
        /// Flat user settings record: login identity, employee link, team and platform assignments,
        /// default stocks with their display names, default A- and D-type ids with names, and a
        /// time window, all as strings.
        /// </summary>
        public class UserModel
        {
            public string type { get; set; }
            public string LoginID { get; set; }
            public string LoginCode { get; set; }
            public string Mobile { get; set; }
            public string TxcOpenid { get; set; }
            public string LoginName { get; set; }
            public string PassWord { get; set; }
            public string Typeid_ { get; set; }
            public string TypeName { get; set; }
            public string DispatchTeamID { get; set; }
            public string DistributionLoginID { get; set; }
            public string LimitAutoSync { get; set; }
            public string LimitGroupID { get; set; }
            public string EmployeeID { get; set; }
            public string EmployeeName { get; set; }
            public string UserTeam { get; set; }
            public string UserPlatform { get; set; }
            public string OutStock { get; set; }
            public string OutStockName { get; set; }
            public string InStock { get; set; }
            public string InStockName { get; set; }
            public string DefmoveoutStock { get; set; }
            public string DefmoveoutStockName { get; set; }
            public string DefAtypeID { get; set; }
            public string DefAtypeName { get; set; }
            public string DefDtypeID { get; set; }
            public string DefDtypeName { get; set; }
            public string BeginTime { get; set; }
            public string EndTime { get; set; }
            public string Comment { get; set; }

        }
        #endregion

        #region APP预授权
        /// <summary>
        /// Payment account settings for app pre-authorization, tying a business id and account name
        /// to a GraspATypeID.
        /// </summary>
        public class GraspPay
        {
            public string PayAccountName { get; set; }
            public string Business_ID { get; set; }
            public string RefundPassword { get; set; }
            public string GraspATypeID { get; set; }
        }
        #endregion

        #region APP授权请求参数类
        /// <summary>
        /// 请求类
        /// </summary>
        public class StatusData
        {
            /// <summary>
            /// Outgoing status request keyed by Business_ID and TradeBillID, with a free-form Data
            /// string.
            /// </summary>
            public string Business_ID { get; set; }
            public string TradeBillID { get; set; }
            public string Data { get; set; }
            public string ServiceMobile { get; set; }
        }

        /// <summary>
        /// 返回类
        /// </summary>
        public class PayStatusData
        {
            /// <summary>
            /// Payment status answer. Identifiers, result codes, the amount in Total_Fee, the pay
            /// type and the end time are all held as strings.
            /// </summary>
            public string Business_ID { get; set; }
            public string ServiceMobile { get; set; }
            public string Proceeds { get; set; }
            public string Settle { get; set; }
            public string QueryStat { get; set; }
            public string GrspCom_OrderID { get; set; }
            public string GrspRspCode { get; set; }
            public string TradeBillID { get; set; }
            public string PayStatus { get; set; }
            public string StatusCode { get; set; }
            public string Total_Fee { get; set; }
            public string Pay_Type { get; set; }
            public string Time_End { get; set; }
            public string Trade_No { get; set; }
        }
        #endregion

        #endregion
    }
}
