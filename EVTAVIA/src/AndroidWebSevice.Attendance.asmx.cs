/*
 * Exposes attendance, daily-plan and attendance-approval operations as JSON-formatted ASMX web
 * methods on a partial service class. Each web method takes one string and deserializes it with
 * Newtonsoft.Json into a request object. It then hands either selected fields or the whole object
 * to a BLL.Interface business object that the method constructs itself, and serializes that
 * object's result with HJJsonHelper. No state is kept in fields between calls. Validation varies
 * by method: some check required fields and answer with an empty string or a serialized message,
 * while others pass the input through unchecked.
 */
using BLL.Interface;
using Model.JsonClass;
using Model.NewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;

namespace EVTAVIA
{
    /// <summary>
    /// AndroidWebSevice 的摘要說明
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        /// <summary>
        /// Turns the plan request into a condition string and passes it, with the user ID, to
        /// Daily.GetPlan. A missing UserID returns a serialized message instead. A JSON input of
        /// null deserializes to a null object, so the first property access throws.
        /// </summary>
        [WebMethod(Description = "获取计划")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetDaily(string BelratorValue)
        {
            /*
             * 人员id
             * 日期
             * 团队负责人
             * 省
             * 市
             * 区
             * 计划目的
             */
            GetPlanRootObject GetPlanRootObjects = Newtonsoft.Json.JsonConvert.DeserializeObject<GetPlanRootObject>(BelratorValue);
            Daily daily = new BLL.Interface.Daily();
            string returnJson = "";
            if (string.IsNullOrEmpty(GetPlanRootObjects.UserID))
            {
                return HJJsonHelper.SerializeObject("用户ID不能为空");
            }
            else
            { 
                // Only five of the ten slots are filled, and string.Concat treats null slots as
                // empty. The result is, in order: the first label, the escaped start date, the
                // second label, the escaped end date and a closing quote. Despite its name,
                // returnJson carries this condition text, not JSON.
                string[] PelbebexValue = new string[10];
                PelbebexValue[0] = "查询选项";
                PelbebexValue[1] = EscapeSqlValue(GetPlanRootObjects.StartDate);
                PelbebexValue[2] = "查询日期";
                PelbebexValue[3] = EscapeSqlValue(GetPlanRootObjects.EndDate);
                PelbebexValue[4] = "'";
                returnJson = string.Concat(PelbebexValue);

                // A value that converts to 0 adds no filter. Any other value appends an equality
                // clause on m.ManageRoleUser to the condition text.
                if (Convert.ToInt32(GetPlanRootObjects.ManageRoleUser) != 0)
                {
                    returnJson += " and m.ManageRoleUser='" + EscapeSqlValue(GetPlanRootObjects.ManageRoleUser) + "'";
                }
                // The same rule applies to EarlyGroupId. When both values are non-zero, both
                // clauses are appended, the role clause first.
                if (Convert.ToInt32(GetPlanRootObjects.EarlyGroupId) != 0)
                {
                    returnJson += " and m.EarlyGroupId='" + EscapeSqlValue(GetPlanRootObjects.EarlyGroupId) + "'";
                }

                return HJJsonHelper.SerializeObject(daily.GetPlan(GetPlanRootObjects.UserID, returnJson));
            }
            
        }
        /// <summary>
        /// A request without UserID gets a serialized message. Otherwise the whole request object
        /// goes to TodayData.TodayyData, and that result is serialized.
        /// </summary>
        [WebMethod(Description = "今日在线报表--经营报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string TodayDataa(string BelratorValue)
        {
            /*
             * 人员id
             */
            TodayDataaRootObject todayDataaRootObjects = Newtonsoft.Json.JsonConvert.DeserializeObject<TodayDataaRootObject>(BelratorValue);
            if (string.IsNullOrEmpty(todayDataaRootObjects.UserID))
            {
                return HJJsonHelper.SerializeObject("用户ID不能为空");
            }
            BLL.Interface.TodayData todayData = new BLL.Interface.TodayData();
            return HJJsonHelper.SerializeObject(todayData.TodayyData(todayDataaRootObjects));
        }
        /// <summary>
        /// Builds an ID from today's date in yyyyMMdd followed by a number. Each of the 16 GUID
        /// bytes plus one (1 to 256) is multiplied into a long, which wraps on overflow in the
        /// default unchecked context, and then the current tick count is subtracted. For example,
        /// bytes 1 and 2 contribute factors 2 and 3, a product of 6 so far. The difference can be
        /// negative, which puts a minus sign right after the date, and DateTime.Now is read twice.
        /// </summary>
        string GenerateId()
        {
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
            {
                i *= ((int)b + 1);
            }
            return string.Format("{0:yyyyMMdd}{1}", DateTime.Now, i - DateTime.Now.Ticks);
        }
        /// <summary>
        /// Records an attendance punch. UserId, KaoQinTypeID, AddLongitude and AddLatitude must all
        /// be non-empty, or the caller gets an empty string. The BLL call below takes latitude
        /// before longitude, so argument order matters.
        /// </summary>
        [WebMethod(Description = "提交考勤")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string SubmitUserKaoQin(string BelratorValue)
        {
            SubmitUserKaoQin SubmitUserKaoQins = Newtonsoft.Json.JsonConvert.DeserializeObject<SubmitUserKaoQin>(BelratorValue);
            if (string.IsNullOrEmpty(SubmitUserKaoQins.UserId) || string.IsNullOrEmpty(SubmitUserKaoQins.KaoQinTypeID) || string.IsNullOrEmpty(SubmitUserKaoQins.AddLongitude)||string.IsNullOrEmpty(SubmitUserKaoQins.AddLatitude))
            {
                return "";
            }
            List<ReturnList> WriteOff_List = new List<ReturnList>();
            try
            {
                // Collects up to three attachment keys in the order fileKey1, fileKey2, fileKey3
                // and skips empty ones. The list therefore holds 0 to 3 entries, and later keys
                // move up when an earlier one is missing.
                List<string> tableKeyWordList = new List<string>();
                if (!string.IsNullOrEmpty(SubmitUserKaoQins.fileKey1))
                {
                    tableKeyWordList.Add(SubmitUserKaoQins.fileKey1);
                }
                if (!string.IsNullOrEmpty(SubmitUserKaoQins.fileKey2))
                {
                    tableKeyWordList.Add(SubmitUserKaoQins.fileKey2);
                }
                if (!string.IsNullOrEmpty(SubmitUserKaoQins.fileKey3))
                {
                    tableKeyWordList.Add(SubmitUserKaoQins.fileKey3);
                }
                Belrator_UserKaoQin Belrator_UserKaoQin = new Belrator_UserKaoQin();
                string returnJson = HJJsonHelper.SerializeObject(Belrator_UserKaoQin.SubmitUserKaoQin(SubmitUserKaoQins.UserId, SubmitUserKaoQins.SignImage, SubmitUserKaoQins.KaoQinTypeID, SubmitUserKaoQins.AddLatitude,SubmitUserKaoQins.AddLongitude,SubmitUserKaoQins.Address,SubmitUserKaoQins.locationDetail,SubmitUserKaoQins.Remark,SubmitUserKaoQins.ImageData, tableKeyWordList,SubmitUserKaoQins.Date, SubmitUserKaoQins.Time));
                return returnJson;
            }
            catch (Exception z)
            {
                List<ReturnList> sb = WriteOff_List;
                ReturnList returnObj = new ReturnList();
                returnObj.OperationState = Enum_YunSaoMa_Result.Faile.ToString();
                returnObj.OperationValue = z.Message;
                returnObj.CreatedKeyID = "";
                sb.Add(returnObj);
            }
            // This line is reached only after an exception, so an empty string is the answer both
            // for missing required fields and for errors in the BLL call.
            return "";

        }
        /// <summary>
        /// Returns the user's attendance state for the given Date and Time. A missing UserId yields
        /// an empty string, and Date and Time are passed on without checks.
        /// </summary>
        [WebMethod(Description = "查询用户当天考勤状态接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetUserKaoQinState(string BelratorValue)
        {
            GetUserKaoQinState GetUserKaoQinStates = Newtonsoft.Json.JsonConvert.DeserializeObject<GetUserKaoQinState>(BelratorValue);
            Belrator_UserKaoQin Belrator_UserKaoQin = new BLL.Interface.Belrator_UserKaoQin();
            if (string.IsNullOrEmpty(GetUserKaoQinStates.UserId))
            {
                return "";
            }
            return HJJsonHelper.SerializeObject(Belrator_UserKaoQin.GetUserKaoQinState(GetUserKaoQinStates.UserId, GetUserKaoQinStates.Date,GetUserKaoQinStates.Time));

        }
        [WebMethod(Description = "提交考勤说明接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string SubmitKaoQinSay(string BelratorValue)
        {
            SubmitKaoQinSay SubmitKaoQinSays = Newtonsoft.Json.JsonConvert.DeserializeObject<SubmitKaoQinSay>(BelratorValue);
            Belrator_UserKaoQin Belrator_UserKaoQin = new BLL.Interface.Belrator_UserKaoQin();
            List<ReturnList> WriteOff_List = new List<ReturnList>();
            // Only KaoQinId is required here. When it is empty, the answer is a serialized
            // one-element ReturnList with the Faile state, unlike the plain empty string that
            // SubmitUserKaoQin and GetUserKaoQinState return.
            if (string.IsNullOrEmpty(SubmitKaoQinSays.KaoQinId) )
            {
                List<ReturnList> sb = WriteOff_List;
                ReturnList returnObj = new ReturnList();
                returnObj.OperationState = Enum_YunSaoMa_Result.Faile.ToString();
                returnObj.OperationValue = "签核人,考勤类型,签核图片,签核时间,签核定位,签核地址,签核地点,签核备注,附件,参数不能为空";
                returnObj.CreatedKeyID = "";
                sb.Add(returnObj);
                return HJJsonHelper.SerializeObject(WriteOff_List);
            }
            // The twelve request values go to SubmitKaoQinSay by position, so their order must
            // match the business method's parameter list.
            return HJJsonHelper.SerializeObject(Belrator_UserKaoQin.SubmitKaoQinSay(SubmitKaoQinSays.KaoQinId, SubmitKaoQinSays.AuditId, SubmitKaoQinSays.AuditImage, SubmitKaoQinSays.Dates, SubmitKaoQinSays.Time,SubmitKaoQinSays.Latitude, SubmitKaoQinSays.AuditAddress, SubmitKaoQinSays.AuditSite, SubmitKaoQinSays.AuditRemark,SubmitKaoQinSays.ImageData,SubmitKaoQinSays.FileName,SubmitKaoQinSays.Status));
        }
        /// <summary>
        /// Monthly attendance list with search text, sort field and direction, paging and a time
        /// range. No field is validated here, so empty or null values go straight to the BLL.
        /// </summary>
        [WebMethod(Description = "查询用户当月考勤记录接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetUserKaoQinList(string BelratorValue)
        {
            GetUserKaoQinList GetUserKaoQinLists = Newtonsoft.Json.JsonConvert.DeserializeObject<GetUserKaoQinList>(BelratorValue);
            Belrator_UserKaoQin Belrator_UserKaoQin = new BLL.Interface.Belrator_UserKaoQin();
            return HJJsonHelper.SerializeObject(Belrator_UserKaoQin.GetUserKaoQinList(GetUserKaoQinLists.UserId, GetUserKaoQinLists.Date, GetUserKaoQinLists.searchName, GetUserKaoQinLists.orderField, GetUserKaoQinLists.orderDirection,GetUserKaoQinLists.numPerPage, GetUserKaoQinLists.pageNum, GetUserKaoQinLists.cheakValue, GetUserKaoQinLists.startTime, GetUserKaoQinLists.stopTime));
        }
        /// <summary>
        /// This and the audit-bill methods below pass their deserialized request object whole to
        /// Belrator_UserKaoQin and serialize whatever it returns, with no checks in this layer.
        /// </summary>
        [WebMethod(Description = "提交考勤审批单接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string SubmitUserKaoQinAuditBill(string BelratorValue)
        {
            SubmitUserKaoQinAuditBillObject SubmitUserKaoQinAuditBillObjects = Newtonsoft.Json.JsonConvert.DeserializeObject<SubmitUserKaoQinAuditBillObject>(BelratorValue);
            Belrator_UserKaoQin Belrator_UserKaoQin = new BLL.Interface.Belrator_UserKaoQin();
            return HJJsonHelper.SerializeObject(Belrator_UserKaoQin.SubmitUserKaoQinAuditBill(SubmitUserKaoQinAuditBillObjects));
        }
        [WebMethod(Description = "获取考勤审批单列表接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetUserKaoQinAuditBillList(string BelratorValue)
        {
            GetUserKaoQinAuditBillListObject GetUserKaoQinAuditBillListObjects = Newtonsoft.Json.JsonConvert.DeserializeObject<GetUserKaoQinAuditBillListObject>(BelratorValue);
            Belrator_UserKaoQin Belrator_UserKaoQin = new BLL.Interface.Belrator_UserKaoQin();
            return HJJsonHelper.SerializeObject(Belrator_UserKaoQin.GetUserKaoQinAuditBillList(GetUserKaoQinAuditBillListObjects));
        }
        [WebMethod(Description = "提交审核考勤审批单")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string SubmitAuditUserKaoQinAuditBill(string BelratorValue)
        {
            SubmitAuditUserKaoQinAuditBillObject SubmitAuditUserKaoQinAuditBillObjects = Newtonsoft.Json.JsonConvert.DeserializeObject<SubmitAuditUserKaoQinAuditBillObject>(BelratorValue);
            Belrator_UserKaoQin Belrator_UserKaoQin = new BLL.Interface.Belrator_UserKaoQin();
            return HJJsonHelper.SerializeObject(Belrator_UserKaoQin.SubmitAuditUserKaoQinAuditBill(SubmitAuditUserKaoQinAuditBillObjects));
        }
        /// <summary>
        /// The image, audit-detail and repeal methods all use GetUserKaoQinAuditBillImageObject as
        /// their request type, so a change to that class affects all three.
        /// </summary>
        [WebMethod(Description = "获取考勤审批单图片列表接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetUserKaoQinAuditBillImage(string BelratorValue)
        {
            GetUserKaoQinAuditBillImageObject GetUserKaoQinAuditBillImageObjects = Newtonsoft.Json.JsonConvert.DeserializeObject<GetUserKaoQinAuditBillImageObject>(BelratorValue);
            Belrator_UserKaoQin Belrator_UserKaoQin = new BLL.Interface.Belrator_UserKaoQin();
            return HJJsonHelper.SerializeObject(Belrator_UserKaoQin.GetUserKaoQinAuditBillImage(GetUserKaoQinAuditBillImageObjects));
        }
        [WebMethod(Description = "获取考勤审批单审核明细接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetUserKaoQinAuditBillAuditDetail(string BelratorValue)
        {
            GetUserKaoQinAuditBillImageObject GetUserKaoQinAuditBillImageObjects = Newtonsoft.Json.JsonConvert.DeserializeObject<GetUserKaoQinAuditBillImageObject>(BelratorValue);
            Belrator_UserKaoQin Belrator_UserKaoQin = new BLL.Interface.Belrator_UserKaoQin();
            return HJJsonHelper.SerializeObject(Belrator_UserKaoQin.GetUserKaoQinAuditBillAuditDetail(GetUserKaoQinAuditBillImageObjects));
        }
        [WebMethod(Description = "提交撤销考勤审批单")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string SubmitRepealUserKaoQinAuditBill(string BelratorValue)
        {
            GetUserKaoQinAuditBillImageObject GetUserKaoQinAuditBillImageObjects = Newtonsoft.Json.JsonConvert.DeserializeObject<GetUserKaoQinAuditBillImageObject>(BelratorValue);
            Belrator_UserKaoQin Belrator_UserKaoQin = new BLL.Interface.Belrator_UserKaoQin();
            return HJJsonHelper.SerializeObject(Belrator_UserKaoQin.SubmitRepealUserKaoQinAuditBill(GetUserKaoQinAuditBillImageObjects));
        }
    }
}
