using System.Configuration;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public static class UrlConfigurHelper
    {
        /// <summary>The installation's site configuration name (appSettings "UrlConfig"; empty when it is not set).</summary>
        public static string GetConfig(Controller controller)
        {
            return ConfigurationManager.AppSettings["UrlConfig"] ?? "";
        }
    }
}
