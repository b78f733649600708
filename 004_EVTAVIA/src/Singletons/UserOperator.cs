using System.Web.Mvc;
using EVTAVIA.Controllers;

namespace Singletons
{
    /// <summary>The organisation (account-set database) the signed-in user works in, and the posted form.</summary>
    public static class UserOperator
    {
        public static string GetUsingOrgId(Controller controller) => LoginTicket.Read(controller.Request).DbName;
        
        public static string GetFormValue(Controller controller, string name) => controller.Request.Form[name];
    }
}
