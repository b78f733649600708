/*
 * Both members throw the exception that Lacking.Of builds from their qualified names. Neither
 * reads its arguments or produces a result.
 */
using System;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public static class Comm
    {
        public static string GetFieldValue(string v1, string v2)
        {
            throw Lacking.Of("Comm.GetFieldValue");
        }

        public static ActionResult Result(WLTManageController wLTManageController, string v)
        {
            throw Lacking.Of("Comm.Result");
        }
    }
}
