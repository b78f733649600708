/*
 * Serves three ajax actions, each taking the project name from Loginer and settings from
 * SysCookieManage, passing them to WltManageLogic.Instance and answering through JsonContent.
 * GetUnitName turns a level table into HTML option markup for a dropdown. SetPromoptype hands a
 * field change for one bill to the logic layer and reports "1" or "0". GetNotStock returns one
 * page of rows plus a total count as JSON.
 */
using BLL;
using ClassLibrary;
using Model;
using Newtonsoft.Json;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using System;
using System.Data;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using System.Web.Security;
using EVTAVIA.App_Start;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// 获取配送单位
        /// </summary>
        /// <param name="typeid">往来单位类型</param>
        public ActionResult GetUnitName(string typeid)
        {
            // The table is filtered by project, the requested type and a type setting read from
            // the cookie.
            DataTable LevelTable = WltManageLogic.Instance.GetWLTLevel(Loginer.ProjectName, typeid,
                SysCookieManage.GetLengCookie(HttpContext).WLTManage_WLISYTGCK_WLTLX);
            String str = string.Empty;
            if (LevelTable != null && LevelTable.Rows.Count > 0)
            {
                // The placeholder option goes first and carries an empty value.
                str += "<option value='' data-sign='' data-vsign='' data-pvalue='' data-coname='' data-coer='' data-cophoner='0' data-fax='' data-taxnum='' data-bank=''data-bankaccount=''data-allcredit=''>请选择</option>";
                foreach (DataRow dr in LevelTable.Rows)
                {
                    // Ids and names are HTML-encoded, so quotes or angle brackets in stored data
                    // cannot break the option markup.
                    str += string.Format("<option value='{0}'>{1}</option>",
                        HttpUtility.HtmlEncode(Convert.ToString(dr["Btypeid"])),
                        HttpUtility.HtmlEncode(Convert.ToString(dr["BTypeName"])));
                }
                // A fixed value 00000 is added after the units as the show-all entry.
                str += "<option value='00000'>显示全部</option>";
                return JsonContent(str);
            }
            else
            {
                // "0" is sent for a null or empty table, so the client can tell it apart from
                // option markup.
                return JsonContent("0");
            }

        }

        /// <summary>
        /// 选择配送单位，执行相关操作
        /// </summary>
        /// <param name="typeid">选择的配送单位ID，值</param>
        /// <param name="fieldValue">要变更的字段值</param>
        /// <param name="fieldName">要变更的字段名</param>
        /// <param name="type">标识（1：单据未审核界面；2：已审核界面）</param>
        /// <param name="fieldValue2">要变更的字段值</param>
        /// <param name="fieldName2">要变更的字段名</param>
        /// <param name="billnumberid">billnumberid</param>
        /// <param name="billType">billType</param>
        public ActionResult SetPromoptype(string typeid, string fieldValue, string fieldName,
            string type, string fieldValue2, string fieldName2, string billnumberid, string billType)
        {
            // The bool result becomes "1" or "0". The call also passes a status setting from the
            // cookie and the login sid.
            if (WltManageLogic.Instance.SetPromoptype(Loginer.ProjectName, typeid, fieldValue,
                fieldName, fieldValue2, fieldName2, billnumberid,
                SysCookieManage.GetLengCookie(HttpContext).WLTManage_CKDDHCK_DDZT,
                billType, SysCookieManage.GetLogingSid(HttpContext)))
            {
                return JsonContent("1");
            }
            else
            {
                return JsonContent("0");
            }

        }

        #region 仓库出库单2015-清单版手机端（PDA端）

        public ActionResult GetNotStock(string btypeid, string billNid, int pagesize, int page, string billType)
        {
            int recordCount = 0;
            // An empty or null bill id falls back to App_ID from the cookie.
            if (string.IsNullOrEmpty(billNid))
            {
                billNid = SysCookieManage.GetStrCookie(HttpContext).App_ID;
            }
            // recordCount comes back through the out parameter as the total for paging, not the
            // size of this page.
            DataTable pickingApp = WltManageLogic.Instance.GetNotStock(Loginer.ProjectName, btypeid,
                billNid, pagesize, page, out recordCount, SysCookieManage.GetLogingSid(HttpContext), billType, SysCookieManage.GetLengCookie(HttpContext).GetBillNotExists);
            AjaxTableResult<dynamic> ajaxTableResult = new AjaxTableResult<dynamic>();
            ajaxTableResult.Rows = pickingApp;
            ajaxTableResult.RowsTotalCount = recordCount;
            // Any nonzero cookie value turns the noStock flag on.
            ajaxTableResult.noStock = SysCookieManage.GetLengCookie(HttpContext).noStock != 0;
            return JsonContent(JsonConvert.SerializeObject(ajaxTableResult));
        }

        #endregion
    }
}
