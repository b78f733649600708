using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace EVTAVIA
{
    /// <summary>
    /// The web application: routes {controller}/{action}/{id} to the MVC controllers and leaves
    /// the ASMX web service (AndroidWebSevice.asmx) to ASP.NET.
    /// </summary>
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            RouteTable.Routes.IgnoreRoute("{resource}.asmx/{*pathInfo}");
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional });
        }
    }
}
