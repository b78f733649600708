/*
 * Controller actions that fill ViewBag for two settings pages and return a company-filtered list
 * as JSON. WLTMessageRightsSetting gathers session values, two int flags and an edition-type table
 * before rendering its view. GetWLTCopyRightsList builds a condition from WId, queries the data
 * layer and wraps the rows with a count.
 */
using System.Data;
using System.Text;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    //版权自动化
    public partial class WLTManageController : BaseController
    {
        //代理人权利维护
        public ActionResult WLTMessageRightsSetting()
        {
            ViewBag.CompanyName = CompanyName;
            ViewBag.WId = Session["WId"];
            ViewBag.IsClothing = IsClothing(EditionName);
            ViewBag.IsDistribution = IsDistribution();

            //入库用途
            DataTable EditionTypeTable = orderdal.GetCopyRightEditionType(EditionName);
            ViewBag.EditionTypeTable = EditionTypeTable;

            return View();
        }
        /// <summary>
        /// 是否是服饰
        /// </summary>
        /// <param name="EditionName"></param>
        /// <returns></returns>
        public int IsClothing(string EditionName)
        {
            int IsClothingstate = 0;
            return IsClothingstate;
        }

        /// <summary>
        /// 是否显示商品自动化分销购物车（0表示不显示，1表示显示）
        /// </summary>
        /// <returns></returns>
        public int IsDistribution()
        {
            int IsDistributionstate = 0;
            // Only this one user id sets the flag to 1; any other id, including null, leaves it 0.
            if (userid == "1005413")
            {
                IsDistributionstate = 1;
            }
            return IsDistributionstate;
        }
        //商户版权维护
        public ActionResult WLTCopyRights()
        {
            ViewBag.WId = Session["WId"];
            ViewBag.UserName = Session["UserName"];

            return View();
        }
        /// <summary>
        /// 自动化版权 版本列表
        /// </summary>
        /// <returns></returns>
        public ActionResult GetWLTCopyRightsList()
        {
            try
            {
                StringBuilder strWhere = new StringBuilder();
                // WId is inserted as text into a bare condition, so a WId of 12 gives " FCompanyID
                // = 12 ".
                strWhere.Append(" FCompanyID = "+ WId +" ");
                DataTable dt = WLTManagedal.GetWLTCopyRightsList(strWhere);
                AjaxTableResult<object> result = new AjaxTableResult<object>();
                result.status = Status.Success;
                result.message = Message.Success;
                result.data = dt;
                // The total is the number of rows returned, not a count taken separately.
                result.recordsTotal = dt.Rows.Count;

                return Json(result);
            }
            catch (System.Exception ex)
            {
                // On any exception the client receives only the message string instead of an
                // AjaxTableResult, so callers must handle both shapes.
                return Json(ex.Message);
            }
        }
    }
}
