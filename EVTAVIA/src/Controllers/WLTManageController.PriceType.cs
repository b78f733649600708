/*
 * Builds the data for one MVC view. It runs SQL text taken from StringResources against the
 * logged-in user's database, reads one column from the first row of each of four result sets, and
 * stores those values in ViewData. It also adds four names resolved through the edition helper for
 * the user's edition, a flag chosen by whether the second value is empty, one scalar query result,
 * and the edition name. Every key, query and column name comes from a numbered StringResources
 * lookup. The view is then rendered with no model.
 */
using System.Data;
using System.Web.Mvc;
using BLL;
using DBUtility;
using DBUtility.WEBEditionName;
using Singletons;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 网络通管理系统核心业务
    /// </summary>
    public partial class WLTManageController : EVTAVIA.Controllers.BaseController
    {
        //
        // GET: /WLTManage/
        public ActionResult V_PriceType()
        {
            string _database = LoginTicket.Current.DbName;
            // The helper is bound to the ticket's database name, so every query below runs in the
            // current login's database.
            DbHelperSQL _dbHelperSql = new DbHelperSQL(_database, ControllerContext);
            BaseWEBEditionName baseName = BaseWEBEditionName.GetInstance(LoginTicket.Current.EditionName);

            // Each value stays empty when its query returns no rows; only the first row is read,
            // and any further rows are ignored.
            string strwhere1 = "";
            string strwhere2 = "";
            string strwhere3 = "";
            string strwhere4 = "";

            // All four results are read through the same column lookup, so each query must return
            // a column with that name.
            DataTable dd = _dbHelperSql.Query(StringResources.GetErrorMessage(680751)).Tables[0];
            if (dd.Rows.Count > 0)
                strwhere1 = dd.Rows[0][StringResources.GetErrorMessage(680961)].ToString();
            DataTable dd2 =
                _dbHelperSql.Query(StringResources.GetErrorMessage(680982)).Tables[0];
            if (dd2.Rows.Count > 0)
                strwhere2 = dd2.Rows[0][StringResources.GetErrorMessage(680961)].ToString();
            DataTable dd3 =
                _dbHelperSql.Query(StringResources.GetErrorMessage(681182)).Tables[0];
            if (dd3.Rows.Count > 0)
                strwhere3 = dd3.Rows[0][StringResources.GetErrorMessage(680961)].ToString();
            DataTable dd4 =
                _dbHelperSql.Query(StringResources.GetErrorMessage(681402)).Tables[0];
            if (dd4.Rows.Count > 0)
                strwhere4 = dd4.Rows[0][StringResources.GetErrorMessage(680961)].ToString();

            ViewData[StringResources.GetErrorMessage(681610)] = strwhere1;
            ViewData[StringResources.GetErrorMessage(681641)] = strwhere2;
            ViewData[StringResources.GetErrorMessage(681662)] = strwhere3;
            ViewData[StringResources.GetErrorMessage(681703)] = strwhere4;

            // Each of these four entries holds the name that getSqlSaveName gives back for a
            // resource key under the current edition, as text.
            ViewData[StringResources.GetErrorMessage(681732)] =
                baseName.getSqlSaveName(StringResources.GetErrorMessage(68247), ControllerContext).ToString();
            ViewData[StringResources.GetErrorMessage(681761)] =
                baseName.getSqlSaveName(StringResources.GetErrorMessage(69906), ControllerContext).ToString();
            ViewData[StringResources.GetErrorMessage(681780)] =
                baseName.getSqlSaveName(StringResources.GetErrorMessage(681819), ControllerContext).ToString();
            ViewData[StringResources.GetErrorMessage(681848)] =
                baseName.getSqlSaveName(StringResources.GetErrorMessage(69915), ControllerContext).ToString();

            // Only the second value decides this: empty or no row picks one resource string, any
            // other value picks the other.
            ViewData[StringResources.GetErrorMessage(681875)] =
                string.IsNullOrEmpty(strwhere2)
                    ? StringResources.GetErrorMessage(66866)
                    : StringResources.GetErrorMessage(67145);

            ViewData[StringResources.GetErrorMessage(681886)] =
                _dbHelperSql.GetSingle(StringResources.GetErrorMessage(681911)).ToString();

            ViewData[StringResources.GetErrorMessage(77694)] = LoginTicket.Current.EditionName;
            return View();
        }
    }
}
