/*
 * Updates a user's group and manages automatic check-in data. UpdateUserLimitWithGroupID builds
 * one SQL batch from userid and groupid and runs it on base.DBConnection. The auto check-in
 * actions go through ApiDataManageService, keyed by ReturnAgentName(this) and base.DBConnection.
 * AutoCheckIn copies the first row of the settings, check-in person and blacklist tables into
 * Session for later requests. The other actions save a setting, page the person list, delete a
 * record, and join record names. Errors are caught and returned through DataJsonResult, except in
 * NewCheckInPerson.
 */
using System;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.Data;
using BLL;
using Model;
using BaseHash;
using DBUtility;
using System.Runtime.Serialization.Json;
using System.Data.Linq;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        #region ?????????
        public ActionResult UpdateUserLimitWithGroupID()
        {
            try
            {
                string userid = "";
                string groupid = "";
                string sql = "";
                // Both userid and groupid must be non-empty. Otherwise no SQL runs and the third
                // reply is returned.
                if (!string.IsNullOrEmpty(Request["userid"]) && !string.IsNullOrEmpty(Request["groupid"]))
                {
                    // Single quotes are doubled in both values before they are concatenated into
                    // the SQL text.
                    userid = Request["userid"].Replace("'", "''");
                    groupid = Request["groupid"].Replace("'", "''");
                    // Three fragments, including the current time, are appended into one string
                    // and run by a single ExecuteSql call. A positive total of affected rows
                    // selects the first reply.
                    sql = sql + "??????" + groupid + "???";
                    sql = sql + "???????" + groupid + "????????" + DateTime.Now.ToString("?????") + "?????????" + userid + "???";
                    sql = sql + "??????????" + userid + "???????????" + groupid + "????????????";
                    if (new SqlHelper().GetDbHelper(base.DBConnection).ExecuteSql(sql) > 0)
                    {
                        return DataJsonResult("???????????????");
                    }
                    return DataJsonResult("???????????????");
                }
                return DataJsonResult("??????");
            }
            catch (Exception ex)
            {
                return DataJsonResult(ex.Message);
            }
        }

        #endregion

        #region ??????? ????????????-???????????????????????????
        /// <summary>
        /// ??????????????????-????????????????????????????????????????????????-??????
        /// <returns></returns>
        [LoginFilter]
        public ActionResult AutoCheckIn()
        {
            try
            {
                // All three lookups use the same agent name and connection. A failure in any of
                // them skips the Session updates that follow.
                DataTable settingInfo = ApiDataManageService.ApiDataManage_GetRecordsByAgentName(ReturnAgentName(this),
                    base.DBConnection);
                DataTable checkInPerson = ApiDataManageService.ApiDataManage_GetCheckInPersonByAgentName(ReturnAgentName(this),
                    base.DBConnection);
                DataTable blacklist = ApiDataManageService.ApiDataManage_GetBlacklistByAgentName(ReturnAgentName(this),
                    base.DBConnection);
                // Only row 0 of each table is stored. A null or empty table leaves the matching
                // Session key as it was, so an earlier value can remain.
                if (settingInfo != null && settingInfo.Rows.Count > 0)
                {
                    Session["AutoCheckInSetting"] = settingInfo.Rows[0]["paramValues"];
                }
                if (checkInPerson != null && checkInPerson.Rows.Count > 0)
                {
                    Session["CheckInPerson"] = checkInPerson.Rows[0]["CheckInPerson"];
                }
                if (blacklist != null && blacklist.Rows.Count > 0)
                {
                    Session["BlacklistName"] = blacklist.Rows[0]["blackName"];
                    Session["BlacklistValue"] = blacklist.Rows[0]["blackValue"];
                }

            }
            catch (Exception ex)
            {
                // Convert.ToString(ex) returns the full exception text. When there is no error,
                // DataJsonResult() is returned with no argument.
                return DataJsonResult(Convert.ToString(ex));
            }
            return DataJsonResult();
        }
        /// <summary>
        /// ???????????????
        /// </summary>
        /// <returns></returns>
        [LoginFilter]
        public ActionResult SaveAutoCheckInSetting()
        {
            try
            {
                // A missing AutoCheckInSetting field makes Replace throw on null, and the catch
                // returns the exception text. paramName and param are passed through unchanged.
                string AutoCheckInSetting = Request.Form["AutoCheckInSetting"].Replace("?", "").Replace("??", "&");
                if (ApiDataManageService.ApiDataManage_UpdateRecordsByAgentName(ReturnAgentName(this), Request.Form["paramName"], Request.Form["param"], AutoCheckInSetting, base.DBConnection) > 0)
                {
                    return DataJsonResult("???????????????");
                }
                else
                {
                    return DataJsonResult("???????????????");
                }
            }
            catch (Exception ex)
            {
                return DataJsonResult(Convert.ToString(ex));
            }
        }
        /// <summary>
        /// ??????????????????
        /// </summary>
        /// <returns></returns>
        [LoginFilter]
        public ActionResult GetAutoCheckInPersonList(int pagesize, int page)
        {
            try
            {
                DataTable dt = new SqlHelper().GetDbHelper(base.DBConnection).Query(string.Format("GetAutoCheckInPersonListByPager", pagesize, page)).Tables[0];
                // IntPut fills the result from the page table. The total comes from a second
                // scalar query and is unboxed with (int), which throws if the scalar is null or is
                // not an Int32.
                AjaxTableResult<object> data = new AjaxTableResult<object>();
                data.IntPut(dt);
                data.totalProperty = (int)new SqlHelper().GetDbHelper(base.DBConnection).GetSingle(string.Format("GetTotalByTableName"));
                data.success = true;
                return DataJsonResult(JsonConvert.SerializeObject(data));

            }
            catch (Exception ex)
            {
                return DataJsonResult(Convert.ToString(ex));
            }
        }
        /// <summary>
        /// ?????????????????????
        /// </summary>
        /// <returns></returns>
        [LoginFilter]
        public ActionResult DeleteCheckInPerson()
        {
            try
            {
                // recordName and recordid come from the form. A positive count selects the success
                // reply.
                if (ApiDataManageService.ApiDataManage_DeleteRecordsByAgentName(ReturnAgentName(this), Request.Form["recordName"], Request.Form["recordid"], base.DBConnection) > 0)
                {
                    return DataJsonResult("?????????");
                }
                else
                {
                    return DataJsonResult("???????????????");
                }
            }
            catch (Exception ex)
            {
                return DataJsonResult(Convert.ToString(ex));
            }
        }

        /// <summary>
        /// ?????????????????????
        /// </summary>
        /// <returns></returns>
        public ActionResult NewCheckInPerson()
        {
            DataTable getUserID = ApiDataManageService.ApiDataManage_GetRecordsByAgentName(ReturnAgentName(this), base.DBConnection);

            string users = "";
            // Joins every recordName with '&' and leaves no trailing separator. For example, rows
            // A, B and C give "A&B&C", and zero rows leave users unchanged.
            for (int i = 0; i < getUserID.Rows.Count; i++)
            {
                if (i == getUserID.Rows.Count - 1)
                {
                    users += Convert.ToString(getUserID.Rows[i]["recordName"]);
                }
                else
                {
                    users += (Convert.ToString(getUserID.Rows[i]["recordName"]) + "&");
                }
            }
            dynamic result = ViewBag.GM_Zhu_HuiYuan_Bu_Fen_Hou_Tai_Ding_Dan_Jin(users);
            // The reply is always an argument-less DataJsonResult, whatever the earlier call
            // returned.
            return DataJsonResult();
        }
        #endregion
    }
}
