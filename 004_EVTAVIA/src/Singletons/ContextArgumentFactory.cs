using System.Web.Mvc;
using EVTAVIA.Controllers;

namespace Singletons
{
    /// <summary>The signed-in user's login name, as the configuration pages show it.</summary>
    public static class ContextArgumentFactory
    {
        public static string Create(Controller controller) => LoginTicket.Read(controller.Request).UserName;
        public static string GetType(Controller controller) => LoginTicket.Read(controller.Request).UserName;
    }
}
