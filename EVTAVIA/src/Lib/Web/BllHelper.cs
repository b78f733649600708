using System.Web;
using DBUtility;

namespace EVTAVIA.Controllers
{
    public static class BllHelper
    {
        /// <summary>A helper on the signed-in user's account set (the connection's database is the user's).</summary>
        public static DbHelperSQL HelperFactory(string connectionString, HttpRequestBase request)
        {
            return new DbHelperSQL(connectionString, LoginTicket.Read(request).DbName);
        }
    }
}
