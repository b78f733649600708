/*
 * Adds two actions to the WLTManageController partial class, each returning whatever
 * ControllerViewFactory builds for this controller, plus a private flag check read from
 * IntConstants.
 */
using NPOI.HSSF.UserModel;
using Singletons;
using System.Data;
using System.Data.OleDb;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        private bool IsFzLimit()
        {
            // Any non-zero stored value gives true, so negative values also count as set.
            return IntConstants.GetValue(129932) != 0;
        }

        /// <summary>
        /// The view comes from ControllerViewFactory built on this controller, not from View().
        /// </summary>
        public ActionResult AlertUserConfiguration()
        {
            return ControllerViewFactory.GetView(this);
        }

        /// <summary>
        /// Follows the same pattern as AlertUserConfiguration.
        /// </summary>
        public ActionResult FrontDeskGlobalConfiguration()
        {
            return ControllerViewFactory.GetView(this);
        }
    }
}
