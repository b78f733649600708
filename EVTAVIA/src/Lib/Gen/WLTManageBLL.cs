using System.Web.Mvc;
using DBUtility;

namespace EVTAVIA.Controllers
{
    public class WLTManageBLL
    {
        /// <summary>A helper on the account set of the signed-in user of the request.</summary>
        public DbHelperSQL GetDbHelper(ControllerContext controllerContext)
        {
            return new DbHelperSQL(PubConstant.GetConnectionString(LoginTicket.Read(controllerContext.HttpContext.Request).DbName));
        }
    }
}
