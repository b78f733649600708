/*
 * Helpers that take a controller or account input. The decrypt and account-number calls throw what
 * Lacking.Of returns, while GetCurrentMethodInfo builds a label for operation logs from routing
 * data.
 */
using System;

namespace EVTAVIA.Controllers
{
    public class CommonClass
    {
        public object DecryptString(string v)
        {
            throw Lacking.Of("CommonClass.DecryptString");
        }

        public string RefreshNewAccountNo(DataQueryController dataQueryController)
        {
            throw Lacking.Of("CommonClass.RefreshNewAccountNo");
        }

        /// <summary>"Controller/Action" of the request being served, for operation logs.</summary>
        public string GetCurrentMethodInfo(System.Web.Mvc.Controller controller)
        {
            var values = controller.RouteData == null ? null : controller.RouteData.Values;
            // With no route values the controller's type name is used, e.g. "HomeController".
            // Otherwise the label is built like "Home/Index".
            return values == null ? controller.GetType().Name : values["controller"] + "/" + values["action"];
        }
    }
}
