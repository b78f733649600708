/*
 * Reads the console's cookie values from an HttpContext into typed holders. LengCookie carries
 * three text fields and a noStock integer, and StrCookie carries an App_ID. All three readers
 * throw the exception Lacking.Of gives, so callers get no cookie data through them.
 */
using System.Web;

namespace EVTAVIA.Controllers
{
    /// <summary>The promotion pages' values kept in the console's cookies: what they hold is not in this repository.</summary>
    public static class SysCookieManage
    {
        public static LengCookie GetLengCookie(HttpContext context) { throw Lacking.Of("SysCookieManage.GetLengCookie"); }
        public static string GetLogingSid(HttpContext context) { throw Lacking.Of("SysCookieManage.GetLogingSid"); }
        public static StrCookie GetStrCookie(HttpContext context) { throw Lacking.Of("SysCookieManage.GetStrCookie"); }

        public class LengCookie
        {
            public string WLTManage_WLISYTGCK_WLTLX { get; set; }
            public string WLTManage_CKDDHCK_DDZT { get; set; }
            public string GetBillNotExists { get; set; }
            /// <summary>
            /// An int, so it reads 0 whenever nothing sets it.
            /// </summary>
            public int noStock { get; set; }
        }

        public class StrCookie
        {
            public string App_ID { get; set; }
        }
    }
}
