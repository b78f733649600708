/*
 * Renders this action's default view after copying two request values into ViewData, each stored
 * under the same key it was read from.
 */
using System.Web;
using System.Web.Mvc;
using BLL;
using Model;
using DBUtility;
using Newtonsoft.Json;
using Singletons;
namespace EVTAVIA.Controllers
{
    public partial class ShopController : BaseController
    {
        public ActionResult V_SelectCallPlanning()
        {
            // A request value that is absent is stored as null rather than raising an error.
            ViewData[StringResources.GetErrorMessage(155354)] = Request[StringResources.GetErrorMessage(155354)];
            ViewData[StringResources.GetErrorMessage(132834)] = Request[StringResources.GetErrorMessage(132834)];
            return View();
        }
    }
}
