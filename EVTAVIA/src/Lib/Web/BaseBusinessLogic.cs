using System.Web;
using System.Web.Mvc;
using DBUtility;

namespace EVTAVIA.Controllers
{
    /// <summary>The web app's business-logic base: a context on the signed-in user's account set (DBUtility has a class of this name of its own).</summary>
    public static class BaseBusinessLogic
    {
        public static DbContext CreateDbContextManager(HttpContext context, Controller controller)
        {
            return new DbContext(PubConstant.GetConnectionString(LoginTicket.Read(controller.Request).DbName));
        }
    }
}
