using System.Web;
using EVTAVIA.Controllers;

namespace EVTAVIA
{
    public static class CookieHelper
    {
        /// <summary>Whether the request carries a valid login ticket.</summary>
        public static bool IsLogin(HttpRequestBase request)
        {
            return !string.IsNullOrEmpty(LoginTicket.Read(request).UserName);
        }
    }
}
