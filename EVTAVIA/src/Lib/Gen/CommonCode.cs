/*
 * A permission check on the current request whose only statement throws what Lacking.Of returns.
 */
using System;
using System.Web;

namespace EVTAVIA.Controllers
{
    public static class CommonCode
    {
        public static bool CheckBLLPermission(HttpContext httpContext, object value)
        {
            throw Lacking.Of("CommonCode.CheckBLLPermission");
        }
    }
}
