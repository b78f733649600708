/*
 * Serves Ajax endpoints that list, update and delete phone bindings and list user rights. Each
 * action passes BaseCpntUserId and the "username" request value to WLTHelper and returns the
 * result through AjaxJson. The binding list is fetched whole and then sliced here, while the
 * rights list is paged by WLTHelper, which reports its total through an out parameter.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using Newtonsoft.Json;
using System.Data.OleDb;
using NPOI.HSSF.UserModel;
using BLL;
using Model;
using System.Web.Security;
using NPOI.SS.UserModel;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        public ActionResult GetBindingPnoneMode(int pagesize, int page, string typeid)
        {
            try
            {
                // Both "sa" and "s2" lose trailing commas and keep only the text after the first
                // '='. For "k=abc," the result is "abc", and with no '=' IndexOf gives -1, so
                // Substring(0) keeps the whole string. A missing parameter throws here and is
                // caught at the bottom.
                string buf_a = System.Web.HttpContext.Current.Request["sa"];
                string t = buf_a.TrimEnd(new char[] { ',' });
                string buf_b = System.Web.HttpContext.Current.Request["s2"];
                string ti = buf_b.TrimEnd(new char[] { ',' });
                int a = t.IndexOf("=");
                int b = ti.IndexOf("=");
                string sa = t.Substring(a + 1);
                string s2 = ti.Substring(b + 1);
                // When the two values match ignoring case and outer spaces, the filter is sent as
                // an empty string.
                if (sa.Trim().ToLower() == s2.Trim().ToLower())
                {
                    sa = "";
                }
                DataTable dt = WLTHelper.GetBindingPnoneMode(BaseCpntUserId, typeid, sa, Request["username"]);
                DataTable ndt = DataCopy(dt);
                var obj = new AjaxTableResult<Object>();
                // page is used as a starting row index, not a page number. With page=20 and
                // pagesize=10, rows 20 to 29 are copied, and the loop stops early at the end of
                // dt.
                for (var i = page; i < (pagesize + page); i++)
                {
                    if (i >= dt.Rows.Count)
                        break;
                    DataRow row = ndt.NewRow();
                    row.ItemArray = dt.Rows[i].ItemArray;
                    ndt.Rows.Add(row);
                }
                obj.rows = ndt;
                obj.success = true;
                // total is the unsliced row count, so the client can work out how many pages there
                // are.
                obj.total = dt.Rows.Count;
                return AjaxJson(obj);
            }
            catch (Exception ex)
            {
                return AjaxJson(new { success = false, mes = ex.Message });
            }
        }
        public ActionResult updateBindingPnoneMode(string userid, string guid)
        {
            // A false result from the helper becomes a fixed error message rather than an
            // exception.
            return WLTHelper.updateBindingPnoneMode(BaseCpntUserId, userid,guid, Request["username"]) ? AjaxJson(new { success = true }) : AjaxJson(new { success = false, mes = "请检查参数是否正确" });
        }
        public ActionResult delBindingPnoneMode(string userid)
        {
            return WLTHelper.delBindingPnoneMode(BaseCpntUserId, userid, Request["username"]) ? AjaxJson(new { success = true }) : AjaxJson(new { success = false, mes = "请检查参数是否正确" });
        }

        public ActionResult GetUserRightsList(int pagesize, int page)
        {
            try
            {
                int total = 0;
                // The page and pagesize values go straight to WLTHelper, which fills total with
                // the full count through the out parameter.
                DataTable dt = BLL.WLTHelper.GetUserRightsList(BaseCpntUserId, page, pagesize, out total, Checker.Request("username"), Request["username"]);
                var obj = new AjaxTableResult<Object>();
                obj.rows = dt;
                obj.success = true;
                obj.total = total;
                return AjaxJson(obj);
            }
            catch (Exception ex)
            {
                return AjaxJson(new { success = false, mes = ex.Message });
            }
        }
    }
}
