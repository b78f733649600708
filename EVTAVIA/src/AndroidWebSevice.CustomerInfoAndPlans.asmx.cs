/*
 * Each web method deserializes BelratorValue with Newtonsoft.Json into a Model.JsonClass request
 * type and gets a business object from BLLInterfaceFactory. It returns that object's result
 * serialized as JSON. GetVipCard, AddPlan, AddDaily and GetPlan first compare
 * GetToken.GetUserToken(UserCode) with the request's Token and return the formatted message 70975
 * on mismatch. AddPlan, AddDaily and GetPlan serialize that message once more, while GetVipCard
 * returns it directly. GetPlan builds a where-clause string from message fragments and client
 * values, passing each value through EscapeSqlValue first. The other methods run without a token
 * check.
 */
using Model;
using System;
using System.Web;
using System.Web.Services;
using System.Web.Script.Serialization;
using BLL;
using Newtonsoft.Json;


namespace EVTAVIA
{
    /// <summary>
    /// AndroidWebSevice 的摘要说明
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
      
        /// <summary>
        /// The token check sits outside the try block, so deserialization or token-lookup failures
        /// are not caught here. Only failures in the business call are caught.
        /// </summary>
        [WebMethod(Description = "会员积分查询")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetVipCard(string BelratorValue)
        {
            Model.JsonClass.GetVipCardRootObject jsonvalueclass = (Model.JsonClass.GetVipCardRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetVipCardRootObject));
            // A plain string inequality is used, so the token must match exactly, including case.
            // A request that deserializes to null throws here when UserCode is read.
            if (GetToken.GetUserToken(jsonvalueclass.UserCode) != jsonvalueclass.Token)
            {
                return JsonToFormat.FormatJson(70975);
            }
            try
            {
                BLL.Interface.GetVipCard bll = BLL.Factory.BLLInterfaceFactory.GetGetVipCard();
                // Search, paging and sort fields are forwarded unchanged, so validating page size
                // and order field is left to GetVipCardBySearch.
                return Newtonsoft.Json.JsonConvert.SerializeObject(bll.GetVipCardBySearch(jsonvalueclass.Token, jsonvalueclass.DType, jsonvalueclass.CardNo, jsonvalueclass.ModelID, jsonvalueclass.VipCardMobile, jsonvalueclass.VipCardQuery, jsonvalueclass.CId, jsonvalueclass.PageIndex, jsonvalueclass.PageSize, jsonvalueclass.OrderField, jsonvalueclass.IsAsc));
            }
            catch (Exception)
            {
                // A failed search returns the same 70975 message as a token mismatch, so the
                // caller cannot tell the two apart.
                return JsonToFormat.FormatJson(70975);
            }
        }
        [WebMethod(Description = "批次查询")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetGoodsNumber(string BelratorValue)
        {

            // No token check is made here. The whole request object goes to GetGoodsNumberCode,
            // which reads its own fields.
            Model.JsonClass.GetGoodsNumberRootObject jsonvalueclass = (Model.JsonClass.GetGoodsNumberRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetGoodsNumberRootObject));
            BLL.Interface.GetGoodsNumber b = BLL.Factory.BLLInterfaceFactory.GetGetGoodsNumber();

            return Newtonsoft.Json.JsonConvert.SerializeObject(b.GetGoodsNumberCode(jsonvalueclass));


        }
        [WebMethod(Description = "批次跟踪")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetGoodsNumberTrack(string BelratorValue)
        {

            Model.JsonClass.GetGoodsNumberTrackRootObject jsonvalueclass = (Model.JsonClass.GetGoodsNumberTrackRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetGoodsNumberTrackRootObject));
            BLL.Interface.GetGoodsNumber b = BLL.Factory.BLLInterfaceFactory.GetGetGoodsNumber();
            // The token is forwarded to the business layer rather than checked against
            // GetUserToken in this method.
            return Newtonsoft.Json.JsonConvert.SerializeObject(b.GetGoodsNumberTrack(jsonvalueclass.Token, jsonvalueclass.CompanyOid, jsonvalueclass.ModelID, jsonvalueclass.GoodsNumberCode, jsonvalueclass.BTypeCode, jsonvalueclass.UserCode, jsonvalueclass.GroupCode, jsonvalueclass.DeptNumberCode));
        }
        [WebMethod(Description = "客户基本信息新增")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string AddBTypeInfo(string BelratorValue)
        {
            // Creation is delegated entirely to AddBtype with the raw request object.
            Model.JsonClass.AddNewBtypeRootObject jsonvalueclass = (Model.JsonClass.AddNewBtypeRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.AddNewBtypeRootObject));
            BLL.Interface.AddBtypeBLL bll = BLL.Factory.BLLInterfaceFactory.GetAddBtypeBLL();
            return Newtonsoft.Json.JsonConvert.SerializeObject(bll.AddBtype(jsonvalueclass));
        }
        [WebMethod(Description = "7.3的客户修改")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string UpdateBTypeInfo(string BelratorValue)
        {
            BLL.Interface.AddBtypeBLL bll = BLL.Factory.BLLInterfaceFactory.GetAddBtypeBLL();
            Model.JsonClass.UpdateBTypeRootObject jsonvalueclass = (Model.JsonClass.UpdateBTypeRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.UpdateBTypeRootObject));
            // BTypeImage is URL-decoded first, and then every occurrence of the text from
            // GetFormatMsg(37785) is removed. The decoded value must not be null, or the Replace
            // call throws.
            jsonvalueclass.BTypeImage = HttpUtility.UrlDecode(jsonvalueclass.BTypeImage).Replace(GetCustomErrrMsg.GetFormatMsg(37785), "");
            return Newtonsoft.Json.JsonConvert.SerializeObject(bll.UpdateBTypeAPP(jsonvalueclass));
        }
        [WebMethod(Description = "获取存在手机号的往来单位接口（7.3+）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetCheckPhoneBType(string BelratorValue)
        {
            Model.JsonClass.GetCheckPhoneBTypeObject jsonvalueclass = (Model.JsonClass.GetCheckPhoneBTypeObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetCheckPhoneBTypeObject));
            BLL.Interface.AddBtypeBLL bll = BLL.Factory.BLLInterfaceFactory.GetAddBtypeBLL();
            return Newtonsoft.Json.JsonConvert.SerializeObject(bll.GetCheckPhoneBType(jsonvalueclass));
        }
        [WebMethod(Description = "获取客户照片接口（7.3+）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBTypeImageList(string BelratorValue)
        {
            // Only the business call is inside the try block, so a malformed request still throws
            // from the deserialization above.
            Model.JsonClass.LookBtypeImageRootObject jsonvalueclass = (Model.JsonClass.LookBtypeImageRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.LookBtypeImageRootObject));
            try
            {
                BLL.Interface.AddBtypeBLL bll = BLL.Factory.BLLInterfaceFactory.GetAddBtypeBLL();
                return Newtonsoft.Json.JsonConvert.SerializeObject(bll.GetData(jsonvalueclass));
            }
            catch (Exception)
            {
               return JsonToFormat.FormatJson(70975);
            }

        }
        [WebMethod(Description = "添加日志")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string AddPlan(string BelratorValue)
        {
            Model.JsonClass.AddPlanRootObject jsonvalueclass = (Model.JsonClass.AddPlanRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.AddPlanRootObject));
            BLL.Interface.Plan blls = BLL.Factory.BLLInterfaceFactory.GetPlan();
            // The plan model is filled before the token is checked, so this work is discarded on a
            // token mismatch.
            Model.Plan models = new Model.Plan();
            models.CompanyOID = jsonvalueclass.CompanyOID;
            models.ModelID = jsonvalueclass.ModelID;
            models.PlanType = jsonvalueclass.PlanType;
            models.DeptNumberCode = jsonvalueclass.DeptNumberCode;
            models.PlanContent = jsonvalueclass.PlanContent;
            models.EmpCodes = jsonvalueclass.EmpCodes;
            // The creation time is formatted with a pattern read from GetFormatMsg(71606), using
            // the server's local clock.
            models.CreateTime = DateTime.Now.ToString(GetCustomErrrMsg.GetFormatMsg(71606));
            models.PlanColor = jsonvalueclass.PlanColor;
            models.PlanHook = jsonvalueclass.PlanHook;
            models.CreateUID = jsonvalueclass.CreateUID;
            models.IsStop = jsonvalueclass.IsStop;
            models.IsShare = jsonvalueclass.IsShare;
            if (GetToken.GetUserToken(jsonvalueclass.UserCode) != jsonvalueclass.Token)
            {
                // The already-formatted message is serialized again, so the client gets it as a
                // quoted JSON string literal, unlike GetVipCard.
                return Newtonsoft.Json.JsonConvert.SerializeObject(JsonToFormat.FormatJson(70975));
            }
            // When PlanOID is given, the existing plan is updated through UpdateSingelBill before
            // the new plan is added. That update stays in place even if the Add below fails.
            if (string.IsNullOrEmpty(jsonvalueclass.PlanOID) == false)
            {
                BLL.Interface.SubmitBill IsubmitBillBLL = BLL.Factory.BLLInterfaceFactory.GetSubmitBill();
                IsubmitBillBLL.UpdateSingelBill("Plan", jsonvalueclass.Token, jsonvalueclass.PlanOID, "创建", jsonvalueclass.CompanyOID);
            }
            // Success means Add returned a positive count. Zero or a negative value reports
            // failure, and both outcomes are plain text rather than JSON.
            if (blls.Add(jsonvalueclass.Token, models) > 0)
            {
                return "成功";
            }
            else
                return "失败";
        }

        [WebMethod(Description = "添加计划")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string AddDaily(string BelratorValue)
        {
            Model.JsonClass.AddDailyRootObject jsonvalueclass = (Model.JsonClass.AddDailyRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.AddDailyRootObject));
            BLL.Interface.Daily blls = BLL.Factory.BLLInterfaceFactory.GetDaily();
            // The daily record is built the same way as a plan, with WorkTimeOID and
            // LabourLevelOID added, but it never touches an existing record.
            Model.Daily models = new Model.Daily();
            models.CompanyOID = jsonvalueclass.CompanyOID;
            models.ModelID = jsonvalueclass.ModelID;
            models.DailyType = jsonvalueclass.DailyType;
            models.DeptNumberCode = jsonvalueclass.DeptNumberCode;
            models.DailyContent = jsonvalueclass.DailyContent;
            models.CreateTime = DateTime.Now.ToString(GetCustomErrrMsg.GetFormatMsg(71683));
            models.EmpCodes = jsonvalueclass.EmpCodes;
            models.DailyColor = jsonvalueclass.DailyColor;
            models.CreateUID = jsonvalueclass.CreateUID;
            models.DailyHook = jsonvalueclass.DailyHook;
            models.WorkTimeOID = jsonvalueclass.WorkTimeOID;
            models.LabourLevelOID = jsonvalueclass.LabourLevelOID;
            if (GetToken.GetUserToken(jsonvalueclass.UserCode) != jsonvalueclass.Token)
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject(JsonToFormat.FormatJson(70975));
            }
            // The result of InsertDaily is read the same way as in AddPlan: a count above zero
            // means success.
            if (blls.InsertDaily(jsonvalueclass.Token, models) > 0)
            {
                return "成功";
            }
            else
                return "失败";
        }
        [WebMethod(Description = "获取日志")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetPlan(string BelratorValue)
        {
            Model.JsonClass.GetPlanRootObject jsonvalueclass = (Model.JsonClass.GetPlanRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetPlanRootObject));
            BLL.Interface.Plan blls = BLL.Factory.BLLInterfaceFactory.GetPlan();
            string where = string.Empty;
            // The where clause is built only after the token matches, so a mismatch never reaches
            // GetModelList.
            if (GetToken.GetUserToken(jsonvalueclass.UserCode) != jsonvalueclass.Token)
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject(JsonToFormat.FormatJson(70975));
            }
            else
            {
                where = GetCustomErrrMsg.GetFormatMsg(71716) + EscapeSqlValue(jsonvalueclass.CompanyOID) + GetCustomErrrMsg.GetFormatMsg(71765) + EscapeSqlValue(jsonvalueclass.ModelID) + GetCustomErrrMsg.GetFormatMsg(71475);
                // The group and plan-type filters are appended only when non-empty. Each value
                // sits between fragments from GetFormatMsg with its quotes doubled, so a group
                // code of O'Neil is inserted as O''Neil.
                if (!string.IsNullOrEmpty(jsonvalueclass.GroupCode))
                {
                    where += GetCustomErrrMsg.GetFormatMsg(71824) + EscapeSqlValue(jsonvalueclass.GroupCode) + GetCustomErrrMsg.GetFormatMsg(71475);
                }
                if (!string.IsNullOrEmpty(jsonvalueclass.PlanTypeName))
                {
                    where += GetCustomErrrMsg.GetFormatMsg(71859) + EscapeSqlValue(jsonvalueclass.PlanTypeName) + GetCustomErrrMsg.GetFormatMsg(71475);
                }
                // The finished where string is passed along with the token, and GetModelList's
                // result is serialized as the reply.
                return Newtonsoft.Json.JsonConvert.SerializeObject(blls.GetModelList(jsonvalueclass.Token, where));
            }
        }

        /// <summary>
        /// Doubles every single quote, so a'b becomes a''b, and returns null unchanged for a null
        /// input. No other characters are altered.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
