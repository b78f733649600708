using System.Web.Mvc;
using System.Web.Routing;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// An action marked [LoginFilter] runs only for a signed-in user (a valid login ticket); any
    /// other visitor is sent to the web login page.
    /// </summary>
    public class LoginFilterAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if (string.IsNullOrEmpty(LoginTicket.Read(filterContext.HttpContext.Request).UserName))
            {
                filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary { { "controller", "Login" }, { "action", "V_Login" } });
            }
        }
    }
}
