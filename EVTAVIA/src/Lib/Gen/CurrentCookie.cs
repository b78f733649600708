using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public static class CurrentCookie
    {
        /// <summary>The signed-in user's account-set database, as the page's cookie names it.</summary>
        public static string G(Controller controller)
        {
            return LoginTicket.Read(controller.Request).DbName;
        }
    }
}
