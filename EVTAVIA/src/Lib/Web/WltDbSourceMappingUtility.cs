using System.Web;

namespace EVTAVIA.Controllers
{
    public static class WltDbSourceMappingUtility
    {
        /// <summary>The connection string of the request's user's account set.</summary>
        public static string GetDbSourceBy(HttpRequestBase request)
        {
            return DBUtility.PubConstant.GetConnectionString(LoginTicket.Read(request).DbName);
        }
    }
}
