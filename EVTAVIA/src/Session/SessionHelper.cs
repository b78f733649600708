using System.Web;
using System.Web.Mvc;
using EVTAVIA.Controllers;

namespace EVTAVIA
{
    /// <summary>
    /// The signed-in user's values as the pages ask for them (from the login ticket), and the
    /// values a page keeps in the session.
    /// </summary>
    public class SessionHelper
    {
        /// <summary>The hall (account-set database) the user works in.</summary>
        public static string GetSessionHallID(Controller controller)
        {
            return LoginTicket.Read(controller.Request).DbName;
        }

        public static string GetDBName(Controller controller)
        {
            return LoginTicket.Read(controller.Request).DbName;
        }

        public static string GetSession(Controller controller)
        {
            return LoginTicket.Read(controller.Request).DbName;
        }

        public static string GetUserID(Controller controller)
        {
            return LoginTicket.Read(controller.Request).UserId;
        }

        /// <summary>The ERP system (edition) of the user's account set.</summary>
        public static string GetSystemName(Controller controller)
        {
            return LoginTicket.Read(controller.Request).EditionName;
        }

        /// <summary>A value the session holds (null when absent or outside a request).</summary>
        public static object Get(string key)
        {
            HttpContext context = HttpContext.Current;
            return context == null || context.Session == null ? null : context.Session[key];
        }
    }
}

namespace EVTAVIA.LogComm
{
    /// <summary>The same helper under the name the promotion pages use.</summary>
    public class SessionHelper : EVTAVIA.SessionHelper
    {
    }
}
