/*
 * Serves JSON for new-hire and attendance-group screens. It gives paged lists of new hires from
 * the view personnew_v and of set_attendance_interval rows with Status 1, both through
 * BLL.Util.GetPagerData on DBHelper.ConOA. Other actions add group members, call DelTeam, or
 * answer a fixed 1. The paged lists fill total by reference and wrap the rows in AjaxTableResult.
 * Caught exceptions come back as AjaxResult.Error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data;
using System.Linq.Expressions;
using BLL;
using Model;
using DBUtility;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using ICSharpCode.SharpZipLib.Zip;
using System.Web.Script.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Web.Configuration;
using ICSharpCode.SharpZipLib.Checksum;
using System.Web.Hosting;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {

        /// <summary>
        /// 获取新入职人员
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="personid"></param>
        /// <param name="personname"></param>
        /// <returns></returns>
        public ActionResult GetNewCheckInPersonList(int page, int pagesize, string personid, string personname)
        {
            try
            {
                int total = 0;
                StringBuilder sb = new StringBuilder();
                sb.Append("");
                StringBuilder sbWhere = new StringBuilder();
                // Each filter is an exact match added only when its value is non-empty; with
                // neither value, every row of the view is paged.
                if (!string.IsNullOrEmpty(personid))
                    sbWhere.Append("and a.PersonID='" + personid.Replace("'", "''") + "'");

                if (!string.IsNullOrEmpty(personname))
                    sbWhere.Append("and a.personname='" + personname.Replace("'", "''") + "'");

                // Rows come from personnew_v, aliased a, newest NewCheckInDate first. total
                // receives the full match count so the client can page.
                DataTable dt = new BLL.Util().GetPagerData(DBHelper.ConOA, "personnew_v a", page, pagesize, ref total,
                                                           sbWhere.ToString(), null, "*", null, "NewCheckInDate DESC");

                AjaxTableResult<object> output = new AjaxTableResult<object>();

                output.loadData(dt);
                // Success follows output.loadFlag as set by loadData, not whether rows were found.
                output.setSuccess(output.loadFlag != 0);
                output.setRecordsTotal(total);

                return Json(output.getResult());
            }
            catch (Exception e)
            {
                return Json(AjaxResult.Error(e));
            }
        }

        /// <summary>
        /// 人事档案调整_入职任务更新
        /// </summary>
        /// <returns></returns>
        public ActionResult UpdateNewCheckInPerson()
        {
            try
            {
                // Only an integer perid is processed; anything else returns a bare
                // AjaxResult.Error.
                if (ValidateUtil.IsInteger(this.Request["perid"]))
                {
                    string perid = this.Request["perid"];  //attid 主表ID
                    string ids = this.Request["ids"];
                    string id = perid;
                    // perid is split on the quote character and ids on @, so an integer perid
                    // gives one element. For example, perid 12 and ids a@b@c give [12] and [a, b,
                    // c].
                    string[] sArray0 = Regex.Split(id, "'", RegexOptions.IgnoreCase);
                    string[] sArray = Regex.Split(ids, "@", RegexOptions.IgnoreCase);


                    List<string> sArray1 = sArray0.ToList();
                    List<string> ssArray1 = sArray.ToList();
                    // Entries for which GetAllMemberGroupByEmployeeID returns above zero are
                    // removed from both lists at the same index, keeping ids paired with the perid
                    // parts. Stepping i back rechecks the item that moves into index i. In the
                    // example, removing 12 also removes a, leaving no perid parts, so the error
                    // below is returned.
                    for (int i = 0; i < sArray1.Count; i += 1)
                    {
                        if (new FMOperation().GetAllMemberGroupByEmployeeID(sArray0[i], SessionHandler.EmployeeID) > 0)
                        {
                            sArray1.RemoveAt(i);
                            ssArray1.RemoveAt(i);
                            sArray0 = sArray1.ToArray();
                            sArray = ssArray1.ToArray();
                            i = i - 1;
                        }
                    }
                    if (perid == "" || sArray1.Count <= 0)
                    {
                        return Json(AjaxResult.Error("你无权操作或无需操作的人员！"));
                    }

                    // The unsplit perid from the request is passed alongside the filtered arrays;
                    // a result above zero is success.
                    if (new FMOperation().AddGroupMember(this.Request["perid"], sArray0, sArray, SessionHandler.EmployeeID) > 0)
                    {
                        return Json(AjaxResult.Success());
                    }
                    return Json(AjaxResult.Error("保存失败！"));
                }
                return Json(AjaxResult.Error());
            }
            catch (Exception e)
            {
                return Json(AjaxResult.Error(e));
            }
        }

        #region 考勤管理


        /// <summary>
        /// 新增考勤区间
        /// </summary>
        /// <returns></returns>
        public ActionResult NewAttendanceInterval()
        {
            // Returns 1 without reading the request or touching any data.
            int ReturnResult;

            ReturnResult = 1;
            return Json(ReturnResult);
        }
        /// <summary>
        /// 删除分组，标记未可用
        /// </summary>
        /// <returns></returns>
        public ActionResult DelTeam()
        {
            try
            {

                    // A result of zero or less returns the 你无权操作 error.
                    if (Editions.Web().DelTeam(Request["perid"], DbName) <= 0)
                    {
                        return Json(AjaxResult.Error("你无权操作！"));
                    }
                    else
                    {
                        return Json(AjaxResult.Error("已保存！"));
                    }
            }
            catch (Exception e)
            {
                return Json(AjaxResult.Error(e));
            }
        }

        /// <summary>
        /// 得到班组列表
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public ActionResult GetAttendanceGroupList(int pagesize, int page)
        {
            try
            {
                int total = 0;
                // Only rows with Status =1 are listed, newest ID first; the condition starts with
                // "and", the same form as the new-hire filters.
                DataTable dt = new BLL.Util().GetPagerData(DBHelper.ConOA, "set_attendance_interval", page, pagesize, ref total,
                                                           " and Status =1", null, "*", null, "ID DESC");

                AjaxTableResult<object> output = new AjaxTableResult<object>();

                output.loadData(dt);
                output.setSuccess(output.loadFlag != 0);
                output.setRecordsTotal(total);

                return Json(output.getResult());
            }
            catch (Exception e)
            {
                return Json(AjaxResult.Error(e));
            }
        }
        #endregion
    }
}
