using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// Where the console's pages send a visitor: the entry pages lead to the web login, and a user
    /// without the right for a page gets 403.
    /// </summary>
    public class HomeController : BaseController
    {
        public ActionResult Index()
        {
            return RedirectToAction("V_Login", "Login");
        }

        public ActionResult LoginIndex()
        {
            return RedirectToAction("V_Login", "Login");
        }

        public ActionResult HasPremission()
        {
            return new HttpStatusCodeResult(403);
        }
    }
}
