using System.Web.Mvc;
using EVTAVIA.Controllers;

namespace Singletons
{
    /// <summary>The signed-in user's login name.</summary>
    public static class Sentinel1393
    {
        public static string Invoke(Controller controller) => LoginTicket.Read(controller.Request).UserName;
    }
}
