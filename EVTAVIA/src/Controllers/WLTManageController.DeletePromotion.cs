/*
 * Deletes Promotion rows for a comma-separated list of ids when the caller has the system-manage
 * permission, and returns a JSON log of each statement.
 */
using BLL;
using Model;
using Newtonsoft.Json;
using System;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        public ActionResult DelPrmnotionData(string id)
        {
            try
            {
                StringBuilder warnings = new StringBuilder();
                string strSql = "";

                // Without the permission nothing is deleted, but the response still says "success"
                // with empty warnings.
                if (CommonCode.CheckBLLPermission(HttpContext, ConstCommand.MemuId.SysM_SysManage.ToString()))
                {
                    foreach (var v in id.Split(','))
                    {
                        // Doubling single quotes keeps each id inside the string literal, so "a'b"
                        // becomes 'a''b'.
                        strSql = "DELETE FROM Promotion WHERE PmtId='" + v.Replace("'", "''") + "'";
                        int r = DbHelperMSSQLBss.ExecSql(strSql);
                        warnings.Append("删除激励，ID：" + v + "，执行SQL：" + strSql + "结果:" + r + "<br />");
                    }
                }
                return Json(new { result = "success", warnings = warnings.ToString() }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                // Any exception sends back only its message as the result.
                return Json(new { result = ex.Message }, JsonRequestBehavior.AllowGet);
            }
        }
    }
}
