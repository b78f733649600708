/*
 * Reaches the request and the signed-in user's login name through an MVC controller.
 */
using System.Web;
using System.Web.Mvc;
using EVTAVIA.Controllers;

namespace EVTAVIA
{
    public static class SessionUtilities
    {
        public static HttpRequestBase GetCurrentHttpRequestBase(Controller controller)
        {
            return controller.Request;
        }

        /// <summary>
        /// Returns the ticket's UserName, not its UserId.
        /// </summary>
        public static string getUserCode(Controller controller)
        {
            return LoginTicket.Read(controller.Request).UserName;
        }
    }
}
