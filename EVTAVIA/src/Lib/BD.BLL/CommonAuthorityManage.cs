using System.Web.Mvc;
using EVTAVIA.Controllers;

namespace BD.BLL
{
    /// <summary>The signed-in user a query runs for (edition and account set), from the login ticket.</summary>
    public static class CommonAuthorityManage
    {
        public static LoginTicket CheckUser(Controller controller)
        {
            return LoginTicket.Read(controller.Request);
        }
    }
}
