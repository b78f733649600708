using System.Configuration;
using System.Web;
using System.Web.Caching;
using System.Web.Mvc;
using System.Web.Routing;

namespace EVTAVIA
{
    /// <summary>
    /// The web application: routes {controller}/{action}/{id} to the MVC controllers and leaves
    /// the ASMX web service (AndroidWebSevice.asmx) to ASP.NET. The start also keeps what pages
    /// read from the application and the cache: the default connection ("NewDAHExcelADO") and
    /// the folder of the account sets' SQLite databases ("SQLiteUrl", setting SQLitePath).
    /// </summary>
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            RouteTable.Routes.IgnoreRoute("{resource}.asmx/{*pathInfo}");
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional });
            Application["NewDAHExcelADO"] = DBUtility.PubConstant.ConnectionString;
            HttpRuntime.Cache.Insert("SQLiteUrl", ConfigurationManager.AppSettings["SQLitePath"], null, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.NotRemovable, null);
        }
    }
}
