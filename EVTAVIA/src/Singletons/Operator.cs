using System.Web.Mvc;
using EVTAVIA.Controllers;

namespace Singletons
{
    /// <summary>The signed-in operator: id, code, name and unit (account-set code).</summary>
    public static class Operator
    {
        public static string GetIId(Controller controller) => LoginTicket.Read(controller.Request).UserId;
        
        public static string GetCode(Controller controller) => LoginTicket.Read(controller.Request).UserName;
        
        public static string GetOpName(Controller controller) => LoginTicket.Read(controller.Request).UserName;
        
        public static string GetUnitCode(Controller controller) => LoginTicket.Read(controller.Request).ZtCode;
    }
}
