/*
 * Handles a configuration switch row, team address tables and month drop-down lists for views. All
 * database calls go through WLTBLL.SQLHelper with the identity that IdentityBLL resolves for
 * CurrReportingContextLocal. The switch is read from and written to Config_Parameter by building
 * SQL text directly. The address methods guarantee at least one row, and the month methods return
 * HTML option markup as a JSON string.
 */
using System;
using DBUtility;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ICSharpCode.SharpZipLib.Zip;

using WLTBLL;
using System.Data.Common;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 我来填管理控制器
    /// </summary>
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// 获取外联通照片添加水印开关
        /// </summary>
        /// <returns></returns>
        public ActionResult GetPhotoWaterMark()
        {
            // The JsonResult is built by hand so the GET permission can be set below.
            JsonResult result = new JsonResult();

            string sql = "";

            // Reads only the ParameterValue column of the Config_Parameter row with ID 111.
            sql = string.Concat(sql, "Select ParameterValue From Config_Parameter Where ID=111");

            result.Data = JsonHelper.DataTableToJson(WLTBLL.SQLHelper.ExecuteDataset(IdentityBLL.Instance.GetIdentity(CurrReportingContextLocal), sql).Tables[0]);

            // Without AllowGet, MVC rejects GET requests for this JSON result.
            result.JsonRequestBehavior = JsonRequestBehavior.AllowGet;

            return result;
        }

        /// <summary>
        /// 更新外联通照片添加水印开关
        /// </summary>
        /// <returns></returns>
        public ActionResult UpdatePhotoWaterMark()
        {
            // When PhotoWaterMark is empty the caller is redirected to Home/Index and no update
            // runs.
            if (string.IsNullOrEmpty(PhotoWaterMark))
            {
                return RedirectToAction("Index", "Home");
            }

            string[] arrary = new string[7];

            arrary[0] = "Update Config_Parameter Set ParameterValue='";
            // A missing value becomes an empty string, and single quotes are doubled before the
            // value goes into the SQL text.
            arrary[1] = (Request["ParameterValue"] ?? "").Replace("'", "''");
            arrary[2] = "',LastUpdateTime='";
            // The time has minute precision, so seconds are not stored.
            arrary[3] = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            arrary[4] = "' Where ID='";
            // The target ID comes from the request, so the row updated is whichever ID the caller
            // posts.
            arrary[5] = (Request["ID"] ?? "").Replace("'", "''");
            arrary[6] = "'";
            string sql = string.Concat(arrary);

            int ret = WLTBLL.SQLHelper.ExecuteNonQuery(IdentityBLL.Instance.GetIdentity(CurrReportingContextLocal), sql);
            // Replies "1" when a row changed and "0" otherwise; Json is called without AllowGet,
            // so callers must POST.
            if (ret > 0)
            {
                return Json("1");
            }
            else
            {
                return Json("0");
            }
        }

        #region 单位信息表
        /// <summary>
        /// 单位信息表-更新
        /// </summary>
        public ActionResult UpdateUnits()
        {
            DataSet ds;
            try
            {
                // The reply depends only on whether this call throws: an exception returns its
                // message, otherwise an empty string is returned.
                ds = WLTBLL.SQLHelper.ExecuteDataset(IdentityBLL.Instance.GetIdentity(CurrReportingContextLocal), "Units");
            }
            catch (Exception ex)
            {
                return Json(ex.Message);
            }
            return Json("");
        }
        #endregion

        #region 工作地址表
        /// <summary>
        /// 工作地址表
        /// </summary>
        public DataTable GetWorkAddressTable(string teamID)
        {
            // teamID is treated as empty when null, its single quotes are doubled, and only rows
            // with IsDeleted 'N' match.
            string whereSql = string.Concat(" Where IsDeleted ='N' And TeamID = '", (teamID ?? "").Replace("'", "''"), "' ");
            DataTable dt = WLTBLL.SQLHelper.ExecuteDataset(IdentityBLL.Instance.GetIdentity(CurrReportingContextLocal), whereSql).Tables[0];

            // When nothing matches, one placeholder row is added with its three visit and date
            // columns set to empty strings. The query result must include those three columns or
            // setting them throws.
            if (dt.Rows.Count == 0)
            {
                DataRow dr = dt.NewRow();

                dr["BeginVisitOfWeek"] = "";
                dr["EndVisitOfWeek"] = "";
                dr["WorkOccurDate"] = "";

                dt.Rows.Add(dr);
            }

            return dt;
        }

        /// <summary>
        /// 工作地址-工作后
        /// </summary>
        public DataTable GetAfterWorkAddressTable(string teamID)
        {
            // Builds the same filter and placeholder row as GetWorkAddressTable.
            string WhereSql = string.Concat(" Where IsDeleted ='N' And TeamID = '", (teamID ?? "").Replace("'", "''"), "' ");
            DataTable dt = WLTBLL.SQLHelper.ExecuteDataset(IdentityBLL.Instance.GetIdentity(CurrReportingContextLocal), WhereSql).Tables[0];

            if (dt.Rows.Count == 0)
            {
                DataRow dr = dt.NewRow();

                dr["BeginVisitOfWeek"] = "";
                dr["EndVisitOfWeek"] = "";
                dr["WorkOccurDate"] = "";

                dt.Rows.Add(dr);
            }

            return dt;
        }
        #endregion


        #region 拜访起始月份
        /// <summary>
        /// 拜访起始月份 -开始月份下拉框
        /// </summary>
        public ActionResult ddlBeginVisitOfMonth()
        {
            string month = AppInfoBLL.Instance.GetVisitMonthMax(GetIdentity());
            int postMonth = 12;
            // The list has 12 entries unless the configured maximum is above 12. For example "18"
            // gives 18 options, while "6", empty or null gives 12.
            if (!string.IsNullOrEmpty(month) && month.ToInt32() > 0)
            {
                if (month.ToInt32() > 12)
                {
                    postMonth = month.ToInt32();
                }
            }
            string beginVisitOfMonth = "";
            for (int i = 1; i <= postMonth; i++)
            {
                // Each option uses the same number as value and text, so 12 yields options 1
                // through 12.
                beginVisitOfMonth += string.Format(@"<option value='{0}'>{1}</option>", i, i);
            }
            // The markup returns as a JSON string without AllowGet, so callers must POST.
            return Json(beginVisitOfMonth);
        }
        #endregion


        #region 拜访结束月份
        /// <summary>
        /// 拜访结束月份 -结束月份下拉框
        /// </summary>
        public ActionResult ddlEndVisitOfMonth()
        {
            string month = AppInfoBLL.Instance.GetVisitMonthMax(GetIdentity());
            int postMonth = 12;
            // Uses the same maximum rule as ddlBeginVisitOfMonth, so both lists always have the
            // same length.
            if (!string.IsNullOrEmpty(month) && month.ToInt32() > 0)
            {
                if (month.ToInt32() > 12)
                {
                    postMonth = month.ToInt32();
                }
            }
            string endVisitOfMonth = "";
            for (int i = 1; i <= postMonth; i += 1)
            {
                endVisitOfMonth += string.Format(@"<option value='{0}'>{1}</option>", i, i);
            }

            // The end-month markup is identical to the begin-month markup.
            return Json(endVisitOfMonth);
        }
        #endregion


    }
}
