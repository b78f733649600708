using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public static class UserContext
    {
        /// <summary>The connection string of the signed-in user's account set.</summary>
        public static string GetDbContext(Controller controller)
        {
            return DBUtility.PubConstant.GetConnectionString(LoginTicket.Read(controller.Request).DbName);
        }
    }
}
