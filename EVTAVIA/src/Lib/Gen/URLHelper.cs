/*
 * URL-encodes text through HttpUtility.UrlEncode, so spaces become plus signs.
 */
using System.Web;

namespace EVTAVIA.Controllers
{
    public static class URLHelper
    {
        public static string UrlEncode(string value)
        {
            return HttpUtility.UrlEncode(value);
        }
    }
}
