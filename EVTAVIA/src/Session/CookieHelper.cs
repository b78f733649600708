using System.Web;
using EVTAVIA.Controllers;

namespace EVTAVIA
{
    public static class CookieHelper
    {
        /// <summary>True when the request carries no valid login ticket: the pages that test it send the visitor to the login.</summary>
        public static bool IsLogin(HttpRequestBase request)
        {
            return string.IsNullOrEmpty(LoginTicket.Read(request).UserName);
        }
    }
}
