/*
 * Builds a DbContext on the account set named by the login ticket read from the controller's
 * request.
 */
using System.Web.Mvc;
using DBUtility;

namespace EVTAVIA.Controllers
{
    public static class DapperFactory
    {
        public static DbContext GetDbContext(Controller controller)
        {
            return new DbContext(PubConstant.GetConnectionString(LoginTicket.Read(controller.Request).DbName));
        }
    }
}
