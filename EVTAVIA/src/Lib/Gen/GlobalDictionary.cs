/*
 * Get throws what Lacking.Of returns, whatever key and dictionary kind are passed.
 */
using System;

namespace EVTAVIA.Controllers
{
    public static class GlobalDictionary
    {
        public static string Get(object systemU8AttendanceSetIsAuto, object sYSCONTROL_PARAM)
        {
            throw Lacking.Of("GlobalDictionary.Get");
        }
    }
}
