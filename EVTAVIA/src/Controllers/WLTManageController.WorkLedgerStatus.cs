/*
 * Two ledger actions follow one pattern. Each redirects to login when isnull is true, then joins
 * fixed names, escaped request values and the current time into one statement. It runs that
 * statement on a helper built from the NewDAHExcelADO application value and answers "2" when rows
 * changed, or "1" otherwise. The two actions differ only in which request key supplies the status
 * value.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Model;
using ClassLibraryMD;
using System.Net.Http.Headers;
using BLL;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using DBUtility;
using Microsoft.VisualBasic;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        // GET: /WLTManage/
        #region 工作台账 20160615
        public ActionResult UpdateMustInput()
        {
            if (isnull())
            {
                return RedirectToAction("Index", "Login");
            }
            DbHelperSQL NewDAHExcelCADO = new DbHelperSQL(HttpContext.Application["NewDAHExcelADO"].ToString(), USER_LOGIN());
            string[] strArr = new string[] { "DM_STATUS", SqlText(Request["03"]), "DM_TIRED", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "DM_TIRED_USER", SqlText(Request["DM_ID"]), "DM_UPDATE_REASON" };
            if (NewDAHExcelCADO.ExecuteSql(string.Concat(strArr)) > 0)
            {
                return Content("2");
            }
            else
            {
                return Content("1");
            }
        }
        #endregion 工作台账 20160615

        #region 工作台账 20160616
        public ActionResult UpdateModify()
        {
            if (isnull())
            {
                return RedirectToAction("Index", "Login");
            }
            DbHelperSQL NewDAHExcelCADO = new DbHelperSQL(HttpContext.Application["NewDAHExcelADO"].ToString(), USER_LOGIN());
            string[] strArr = new string[] { "DM_STATUS", SqlText(Request["04"]), "DM_TIRED", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "DM_TIRED_USER", SqlText(Request["DM_ID"]), "DM_UPDATE_REASON" };
            if (NewDAHExcelCADO.ExecuteSql(string.Concat(strArr)) > 0)
            {
                return Content("2");
            }
            else
            {
                return Content("1");
            }
        }
        #endregion

        private static string SqlText(string value)
        {
            // Doubles single quotes so the value stays inside a SQL literal; null stays null,
            // which string.Concat joins as empty text.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
