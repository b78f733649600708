using System.Web.Mvc;
using EVTAVIA.Controllers;

namespace Singletons
{
    /// <summary>The ERP edition of the signed-in user's account set.</summary>
    public static class InstanceHolder044
    {
        public static string Invoke(Controller controller) => LoginTicket.Read(controller.Request).EditionName;
        public static string GetType(Controller controller) => LoginTicket.Read(controller.Request).EditionName;
    }
}
