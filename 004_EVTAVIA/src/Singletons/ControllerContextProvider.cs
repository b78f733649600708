using System.Web.Mvc;
using EVTAVIA.Controllers;

namespace Singletons
{
    /// <summary>The database (account set) of the signed-in user.</summary>
    public static class ControllerContextProvider
    {
        public static string Invoke(Controller controller) => LoginTicket.Read(controller.Request).DbName;
        public static string GetType(Controller controller) => LoginTicket.Read(controller.Request).DbName;
    }
}
