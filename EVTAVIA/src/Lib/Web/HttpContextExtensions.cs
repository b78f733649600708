/*
 * Reads the login ticket from the current request to give its connection string and user names.
 */
using System.Web;

namespace EVTAVIA.Controllers
{
    /// <summary>The signed-in user's database and names, read from the request (System.Web.HttpContext, which BaseController.HttpContext is).</summary>
    public static class HttpContextExtensions
    {
        public static string GetConnectStr(this HttpContext context)
        {
            // HttpRequestWrapper adapts HttpRequest to the HttpRequestBase that LoginTicket.Read
            // takes. The ticket is read again on each call.
            return DBUtility.PubConstant.GetConnectionString(LoginTicket.Read(new HttpRequestWrapper(context.Request)).DbName);
        }

        public static UserInfo GetUserInfo(this HttpContext context)
        {
            LoginTicket ticket = LoginTicket.Read(new HttpRequestWrapper(context.Request));
            // TrueName also takes the ticket's UserName. CompanyMid comes from ZtCode and UserMid
            // from UserId.
            return new UserInfo { UserName = ticket.UserName, TrueName = ticket.UserName, CompanyMid = ticket.ZtCode, UserMid = ticket.UserId };
        }

        public class UserInfo
        {
            public string UserName { get; set; }
            public string TrueName { get; set; }
            public string CompanyMid { get; set; }
            public string UserMid { get; set; }
        }
    }
}
