using System.Web.Mvc;
using EVTAVIA.Controllers;

namespace EVTAVIA.Commons
{
    /// <summary>The signed-in phone/web user's company and employee, read from the login ticket.</summary>
    public static class Function
    {
        public static string GetAppUserCompanyid(Controller controller)
        {
            return LoginTicket.Read(controller.Request).ZtCode;
        }

        /// <summary>The user's employee id: the id the login ticket carries.</summary>
        public static string GetAppUserEmployeeID(Controller controller)
        {
            return LoginTicket.Read(controller.Request).UserId;
        }
    }
}
