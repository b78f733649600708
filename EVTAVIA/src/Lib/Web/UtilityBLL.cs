using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public static class UtilityBLL
    {
        /// <summary>A query-string value of the request.</summary>
        public static string GetUrlParams(Controller controller, string name)
        {
            return controller.Request.QueryString[name];
        }
    }
}
