/*
 * Handles attendance and personnel requests for WLTManageController. Form and request values go
 * either to the attendance BLL or to Editions.Web() along with DbName. Each reply is a text
 * message or an AjaxTableResult, serialized to JSON and passed through ResultToJson. The list
 * actions (GetAttenInterval, GetPersonList, GetHolidayList) all fill the result the same way: the
 * total from the DataTable, isok set to true, and the rows converted with DataChangeToList. The
 * save and delete actions treat a positive count or a true flag as success.
 */
using BLL;
using DBUtility;
using Model;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Web.Mvc;
using System.Data;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        #region 保存考勤数据
        /// <summary>
        /// 保存考勤数据
        /// </summary>
        /// <returns></returns>
        public ActionResult SaveAttendanceData()
        {
            try
            {
                string firstValue = string.Empty;
                string secondValue = string.Empty;
                string combinedValue = string.Empty;
                string pickDate = string.Empty;
                string loginid = string.Empty, strChecktimes = string.Empty, strSbtime = string.Empty, strXbTime=string.Empty;
                // Calling ToString() on Request.Form[...] throws a NullReferenceException when a
                // field is absent, so every one of these form fields is required. The catch below
                // sends that exception's message back to the client.
                string _Userse = Request.Form["Userse"].ToString();
                loginid = Request.Form["loginid"].ToString();
                pickDate = Request.Form["pickDate"].ToString();
                strChecktimes = Request.Form["strChecktimes"].ToString();
                strSbtime = Request.Form["strSbtime"].ToString();
                strXbTime = Request.Form["strXbTime"].ToString();
                string strKind = Request.Form["strKind"].ToString();
                string strGoOffKind = Request.Form["strGoOffKind"].ToString();
                string strWorkOvertime = Request.Form["strWorkOvertime"].ToString();

                string areaValue = Request.Form["areaValue"].ToString();

                string userName = GetCurrentUserName();
                if (!string.IsNullOrEmpty(Request[""]))
                {
                    firstValue = Request[""];
                }
                if (!string.IsNullOrEmpty(Request[""]))
                {
                    secondValue = Request[""];
                }
                if (!string.IsNullOrEmpty(Request[""]) || !string.IsNullOrEmpty(Request[""]))
                {
                    combinedValue = firstValue + "" + secondValue;
                }

                // The twelve values are positional. combinedValue is ninth, between strGoOffKind
                // and strWorkOvertime, and the current user name is last. Reordering them would
                // shift every later argument.
                bool booFlag = DAL.Wltgj_Attendance_DetailBLL.g(GetCompanyid()).Save_Attendance_Data(_Userse, loginid, pickDate, strChecktimes, strSbtime, strXbTime, strKind, strGoOffKind, combinedValue, strWorkOvertime, areaValue, userName);
                // Success and failure both go back through ResultToJson as plain text, so the
                // client can only tell them apart by the message.
                if (booFlag)
                {
                    return ResultToJson("保存考勤数据成功");
                }
                return ResultToJson("保存考勤数据失败");

            }
            catch (Exception e)
            {
                // Only the exception message is returned here. SavePersonData and DelPersonData
                // return ex.ToString(), which also carries the exception type and stack trace.
                return ResultToJson(e.Message);
            }
        }
        #endregion

        #region 人员管理列表
        public ActionResult PersonList()
        {
            if (Request[""] == "Search")
            {
                ViewBag.Search = "Search";
            }
            return View();
        }
        #endregion

        #region 获取考勤区间
        /// <summary>
        /// 获取考勤区间
        /// </summary>
        /// <returns></returns>
        public ActionResult GetAttenInterval()
        {
            DataTable dt = Editions.Web().GetAttenIntervalList(Request[""], DbName);
            // The total comes from the DataTable itself, and the rows are the same table converted
            // to a list. Both therefore describe one unpaged result set.
            AjaxTableResult<object> ajaxResult = GetDefaultAjaxTableResult();

            ajaxResult.Set_total(dt);
            ajaxResult.Set_isok(true);
            ajaxResult.Set_rows(dt.DataChangeToList().ToList());

            return ResultToJson(JsonConvert.SerializeObject(ajaxResult));
        }
        #endregion

        #region 获取人员列表
        /// <summary>
        /// 获取人员列表
        /// </summary>
        /// <returns></returns>
        public ActionResult GetPersonList()
        {
            // A null request value becomes an empty string, and each single quote is doubled
            // before the value is concatenated into the query text. The first table of the result
            // is used.
            DataTable dt = DbHelperFactory.Create().GetDbHelper(GetCurrentUserName()).Query("" + (Request[""] ?? string.Empty).Replace("'", "''") + "").Tables[0];
            AjaxTableResult<object> ajaxResult = GetDefaultAjaxTableResult();

            ajaxResult.Set_total(dt);
            ajaxResult.Set_isok(true);
            ajaxResult.Set_rows(dt.DataChangeToList().ToList());

            return ResultToJson(JsonConvert.SerializeObject(ajaxResult));
        }
        #endregion

        #region 保存人员数据
        /// <summary>
        /// 保存人员数据
        /// </summary>
        /// <returns></returns>
        public ActionResult SavePersonData()
        {
            try
            {
                // A missing or empty data field skips the save and returns the "submitted data is
                // empty" message.
                if (!string.IsNullOrEmpty(Request.Form["data"]))
                {
                    // values is not checked. If data is present but values is missing, Split on
                    // null throws, and the catch returns the exception text.
                    string strValues = Request.Form["values"];

                    string value = Request.Form["data"];

                    // Both fields are split on '☆', so "a☆b" becomes ["a", "b"]. The two arrays
                    // are passed to SavePersonData side by side.
                    string[] adqx = value.Split('☆');
                    string[] tmpValues = strValues.Split('☆');

                    // Any positive count counts as success. Zero gives the failure message.
                    if (Editions.Web().SavePersonData(adqx, tmpValues, DbName) > 0)
                    {
                        return ResultToJson("保存人员数据成功");
                    }
                    
                    return ResultToJson("保存人员数据失败");
                }
                
                return ResultToJson("数据提交为空，请提交。");
            }
            catch (Exception ex)
            {
                return ResultToJson(ex.ToString());
            }
        }
        #endregion

        #region 删除人员数据
        /// <summary>
        /// 删除人员数据
        /// </summary>
        /// <returns></returns>
        public ActionResult DelPersonData(string loginid)
        {
            try
            {
                // loginid comes from model binding and is passed unchanged. A positive count means
                // at least one record was removed.
                if (Editions.Web().DelPersonData(loginid, DbName) > 0)
                {
                    return ResultToJson("删除数据成功");
                }
                
                return ResultToJson("删除数据失败");
            }
            catch (Exception ex)
            {
                return ResultToJson(ex.ToString());
            }
        }
        #endregion

        #region 指定考勤人员（节假日）设置
        /// <summary>
        /// 指定考勤人员（节假日）设置
        /// </summary>
        /// <returns></returns>
        public ActionResult SelectHoliday()
        {
            return View();
        }
        #endregion

        #region  节假日加载
        public ActionResult GetHolidayList(string type)
        {
            try
            {
                // The type parameter and a request value are forwarded together with DbName. The
                // result is packaged in the same way as the other list actions.
                DataTable dt = Editions.Web().GetHolidayList(type, Request[""], DbName);
                AjaxTableResult<object> ajaxResult = GetDefaultAjaxTableResult();

                ajaxResult.Set_total(dt);
                ajaxResult.Set_isok(true);
                ajaxResult.Set_rows(dt.DataChangeToList().ToList());

                return ResultToJson(JsonConvert.SerializeObject(ajaxResult));
            }
            catch (Exception ex)
            {
                return ResultToJson(ex.ToString());
            }
        }
        #endregion
         
    }
}
