/*
 * getcurruserkqgrade takes the controller but throws what Lacking.Of returns.
 */
using System;

namespace EVTAVIA.Controllers
{
    public static class KqWebMethod
    {
        public static string getcurruserkqgrade(WLTManageController wLTManageController)
        {
            throw Lacking.Of("KqWebMethod.getcurruserkqgrade");
        }
    }
}
