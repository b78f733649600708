/*
 * Walks the list stored in the WLTGJ_Session session entry and builds one heading text per item.
 * Each heading holds the item's 1-based position, the current time and its ptypeboid value. The
 * whole text goes to ExecuteSql, and the action reports success when that call returns a count
 * above zero.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using BLL;
using Model;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// 按会话中的商品列表顺序更新商品显示排序值
        /// </summary>
        /// <returns></returns>
        public ActionResult UpdatePtypeShowSortNum()
        {
            if (CookieHelper.IsLogin(Request))
            {
                return RedirectToAction("LoginAction", "LoginController");
            }

            var resMessage = string.Empty;
            // The session value is dynamic, so it must support Count and indexing by position and
            // then by "ptypeboid". A missing entry fails at runtime binding.
            dynamic p = Session["WLTGJ_Session"];
            var sort = 0;
            // For three items the headings are numbered 1, 2 and 3.
            while (sort < p.Count)
            {
                resMessage += "<h2>" + (sort + 1) + "更新时间-" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "-" + p[sort]["ptypeboid"] + "<h2>";
                sort += 1;
            }
            if (new WLTManageBLL().GetDbHelper(ControllerContext).ExecuteSql(resMessage) > 0)
            {
                return Content("更新成功，请刷新查看！");
            }
            else
            {
                return Content("更新失败");
            }
        }
    }
}
