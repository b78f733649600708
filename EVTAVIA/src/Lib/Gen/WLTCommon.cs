/*
 * NewIBD is typed to return a DbHelperSQL but throws Lacking.Of's exception.
 */
using DBUtility;
using System;

namespace EVTAVIA.Controllers
{
    public static class WLTCommon
    {
        public static DbHelperSQL NewIBD(string v)
        {
            throw Lacking.Of("WLTCommon.NewIBD");
        }
    }
}
