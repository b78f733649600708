/*
 * Exposes approval, sign-in location, price-tracking and serial-number tracking operations as JSON
 * ASMX web methods on the same partial service class. Each method deserializes its single string
 * argument with JsonConvert. Most then call AuthManage.Instance.CheckUserAndRoleInDB with Userid
 * and BelratorSign and end the call early when it returns true. The request then goes to a
 * BLL.Interface object built for that call, whose result is returned directly or through ToJson.
 * GetBillDateorPerson, GetSerialTrackOnLine, GetSerialStock and GetSerialBill make no such check.
 */
using BLL.Interface;
using DBUtility;
using Model.JsonClass;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Data.OleDb;
using System.Linq;
using System.Security;
using System.Web;
using System.Web.Services;
using System.Data.SqlClient;

namespace EVTAVIA
{
    /// <summary>
    /// AndroidWebSevice 的摘要说明
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        /// <summary>
        /// A true result from CheckUserAndRoleInDB returns the permission-failure text from
        /// BLLCommon. Otherwise the count result is converted to JSON with ToJson.
        /// </summary>
        [WebMethod(Description = "查询审核单据张数")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetAuditBillQty(string BelratorValue)
        {
            GetAuditBillQty a = JsonConvert.DeserializeObject<GetAuditBillQty>(BelratorValue);
            if (AuthManage.Instance.CheckUserAndRoleInDB(a.Userid, a.BelratorSign))
            {
                return BLLCommon.GetFailText(BelratorCode.权限验证失败);
            }
            GetApproved BLL = new BLL.Interface.GetApproved();
            return BLL.GetAuditBillQty(a).ToJson();
        }

        /// <summary>
        /// Uses the same check as GetAuditBillQty, but GetApprovedTask's result is returned
        /// directly, without a ToJson call.
        /// </summary>
        [WebMethod(Description = "查询审核单据")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetApproved(string BelratorValue)
        {
            GetApprovedRootObject a = JsonConvert.DeserializeObject<GetApprovedRootObject>(BelratorValue);
            if (AuthManage.Instance.CheckUserAndRoleInDB(a.Userid, a.BelratorSign))
            {
                return BLLCommon.GetFailText(BelratorCode.权限验证失败);
            }
            GetApproved BLL = new BLL.Interface.GetApproved();
            return BLL.GetApprovedTask(a);
        }
        #region 闪电云app审核单据
        /// <summary>
        /// 获取审批明细__20171011
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "查询审核原因")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetAndits(string BelratorValue)
        {
            GetAnditsRootObject a = JsonConvert.DeserializeObject<GetAnditsRootObject>(BelratorValue);
            GetApproved BLL = new BLL.Interface.GetApproved();
            // When the check returns true, this method answers with an empty string rather than
            // the permission-failure text that GetAudit uses. An empty response here therefore
            // means the check ended the call.
            if (AuthManage.Instance.CheckUserAndRoleInDB(a.Userid, a.BelratorSign))
            {
                return "";
            }
            // Seven request fields are passed by position to GetApprovedDetailQuick_GRID. GetAudit
            // passes the same seven plus PType and Status.
            return BLL.GetApprovedDetailQuick_GRID(a.Userid, a.VchCode, a.AID, a.BType, a.BillType, a.STime, a.ETime);
        }

        /// <summary>
        /// 反审核单据__20171012
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "反审核单据")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetAudit(string BelratorValue)
        {
            GetAnditsRootObject a = JsonConvert.DeserializeObject<GetAnditsRootObject>(BelratorValue);
            GetApproved BLL = new BLL.Interface.GetApproved();
            if (AuthManage.Instance.CheckUserAndRoleInDB(a.Userid, a.BelratorSign))
            {
                return BLLCommon.GetFailText(BelratorCode.权限验证失败);
            }
            return BLL.GetAudit(a.Userid, a.VchCode, a.AID, a.BType, a.BillType, a.STime, a.ETime, a.PType, a.Status);
        }
        /// <summary>
        /// 此单据审核时间及审核人__20171012
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "此单据审核时间及审核人")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBillDateorPerson(string BelratorValue)
        {
            // No permission check runs here, and the whole request object goes to
            // GetBillDateorPerson.
            GetBillDateorPersonRootObject a = JsonConvert.DeserializeObject<GetBillDateorPersonRootObject>(BelratorValue);
            GetApproved BLL = new BLL.Interface.GetApproved();
            return BLL.GetBillDateorPerson(a);
        }
        #endregion
        #region 自动签到/监控管理获取百度地图上传坐标__20171011
        /// <summary>
        /// 自动签到离线数据批量提交接口（7.3+）__20171012
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "自动签到离线数据批量提交接口（7.3+）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string SubmitAutoSignByOffLine(string BelratorValue)
        {
            SubmitAutoSignByOffLineObject a = JsonConvert.DeserializeObject<SubmitAutoSignByOffLineObject>(BelratorValue);
            Belrator_UserSignData BLL = new BLL.Interface.Belrator_UserSignData();
            if (AuthManage.Instance.CheckUserAndRoleInDB(a.Userid, a.BelratorSign))
            {
                return BLLCommon.GetFailText(BelratorCode.权限验证失败);
            }
            string SignData="";
            // Each item's SaveSignData output is appended with no separator, so the items run
            // together in the text. A null SignDataList makes the foreach throw before anything is
            // submitted.
            foreach (SignDataListObject item in a.SignDataList)
            {
                SignData = SignData + item.SaveSignData();
            }
            // The combined text is raised through SystemPush, with this service as sender, before
            // the batch is submitted. The push therefore happens even if SubmitAutoSignByOffLine
            // then fails.
            SystemPush(this, new BelratorCallBackEventArgs(BelratorProcessType.BLL回调数据, "自动传坐标参数为:" + SignData));
            return BLL.SubmitAutoSignByOffLine(a);
        }


        /// <summary>
        /// 获取百度地图签到__20171011
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取百度地图签到")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBaiduSign(string BelratorValue)
        {
            GetBaiduSignRootObject a= JsonConvert.DeserializeObject<GetBaiduSignRootObject>(BelratorValue);
            Belrator_UserSignData BLL = new BLL.Interface.Belrator_UserSignData();            
            string returnData = string.Empty;            
            if (AuthManage.Instance.CheckUserAndRoleInDB(a.Userid, a.BelratorSign))
            {
                return BLLCommon.GetFailText(BelratorCode.权限验证失败);
            }
            // Builds the location text with full-width separators. For example, longitude 116.4,
            // latitude 39.9 and SignTime 08:30 give 经度：116.4；纬度：39.9；时间：08:30；. The longitude and
            // latitude parts are always included, even when their values are empty.
            string[] jsonData = new string[5];
            jsonData[0] = "经度：";
            jsonData[1] = a.longitude;
            jsonData[2] = "；纬度：";
            jsonData[3] = a.latitude;
            jsonData[4] = "；";
            returnData = string.Concat(jsonData);
            // SignTime must not be null, because its Length is read. An empty value leaves the
            // time part out.
            if (a.SignTime.Length > 0)
            {
                returnData = returnData + "时间：" + a.SignTime + "；";
            }
            // btype and Userid go to AutoSignin together with the built text.
            return BLL.AutoSignin(a.btype,a.Userid,returnData);
        }
        #endregion
        #region 人员签到轨迹管理
        /// <summary>
        /// 查询某个客户的最近一次签到数据记录__20171012
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "查询某个客户的最近一次签到数据记录")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBTypeLastBaiduSign(string BelratorValue)
        {
            GetBtypeLastSign a = JsonConvert.DeserializeObject<GetBtypeLastSign>(BelratorValue);
            Belrator_UserSignData BLL = new BLL.Interface.Belrator_UserSignData();
            string returnData = string.Empty;
            if (AuthManage.Instance.CheckUserAndRoleInDB(a.Userid, a.BelratorSign))
            {
                return BLLCommon.GetFailText(BelratorCode.权限验证失败);
            }
            // Each bound is added only when it is non-empty. STime 08:00 with an empty ETime gives
            // 时间：08:00；, and both empty give an empty string. A null STime or ETime throws on
            // Length.
            if (a.STime.Length > 0)
            {
                returnData = returnData + "时间：" + a.STime + "；";
            }
            if (a.ETime.Length > 0)
            {
                returnData = returnData + "截止：" + a.ETime + "；";
            }
            // BTypeId, Userid, the range text and SignType are passed to GetTypeLastSign in that
            // order.
            return BLL.GetTypeLastSign(a.BTypeId, a.Userid, returnData, a.SignType);
        }
        #endregion
        #region 价格跟踪
        /// <summary>
        /// 价格跟踪__20171011
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "价格跟踪")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetPriceTrackOnLine(string BelratorValue)
        {
            GetPriceTrackOnLineRootObject a= JsonConvert.DeserializeObject<GetPriceTrackOnLineRootObject>(BelratorValue);
            // As in GetAndits, a true check result returns an empty string. The BLL result is
            // converted with ToJson.
            if (AuthManage.Instance.CheckUserAndRoleInDB(a.Userid, a.BelratorSign))
            {
                return "";
            }
            GetPriceTrack BLL = new BLL.Interface.GetPriceTrack();
            return BLL.GetPriceTrackOnLine(a).ToJson();
        }
        #endregion

        #region 序列号跟踪
        /// <summary>
        /// 序列号查询接口
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "序列号查询接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string BillHeadGetPTypeBySerial(string BelratorValue)
        {
            BillHeadGetPTypeBySerialRootObject a = JsonConvert.DeserializeObject<BillHeadGetPTypeBySerialRootObject>(BelratorValue);
            // A true check result returns an empty string. Otherwise the string from
            // BillHeadGetPTypeBySerial is returned as it is.
            if (AuthManage.Instance.CheckUserAndRoleInDB(a.Userid, a.BelratorSign))
            {
                return "";
            }
            GetSerialTrack BLL = new BLL.Interface.GetSerialTrack();
            return BLL.BillHeadGetPTypeBySerial(a);
        }


        /// <summary>
        /// 获取序列号跟踪__20171011
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取序列号跟踪")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetSerialTrackOnLine(string BelratorValue)
        {
            // Neither this method nor the next two serial methods runs a permission check; the
            // request goes straight to GetSerialTrack.
            GetSerialTrackOnLineRootObject a= JsonConvert.DeserializeObject<GetSerialTrackOnLineRootObject>(BelratorValue);
            GetSerialTrack BLL = new BLL.Interface.GetSerialTrack();
            return BLL.GetSerialTrackOnLine(a);
        }
        /// <summary>
        /// 序列号库存状况查询接口__20171012
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "序列号库存状况查询接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetSerialStock(string BelratorValue)
        {
            GetSerialStockRootObject a = JsonConvert.DeserializeObject<GetSerialStockRootObject>(BelratorValue);
            GetSerialTrack BLL = new BLL.Interface.GetSerialTrack();
            // Only five request fields reach GetSerialStock, in the order ComId, Code, WID, SID,
            // DepartmentId.
            return BLL.GetSerialStock(a.ComId, a.Code, a.WID, a.SID, a.DepartmentId);
        }
        /// <summary>
        /// 单据（草稿 经营历程）序列号查询接口__20171012
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "单据（草稿 经营历程）序列号查询接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetSerialBill(string BelratorValue)
        {
            GetSerialBillRootObject a = JsonConvert.DeserializeObject<GetSerialBillRootObject>(BelratorValue);
            GetSerialTrack BLL = new BLL.Interface.GetSerialTrack();

            // The whole request object is passed here, unlike in GetSerialStock.
            return BLL.GetSerialBill(a);
        }
        #endregion

    }
}
