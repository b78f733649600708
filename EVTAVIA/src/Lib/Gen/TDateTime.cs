/*
 * Now returns the local system time through DateTime.Now, read afresh each time.
 */
using System;

namespace EVTAVIA.Controllers
{
    public static class TDateTime
    {
        public static DateTime Now
        {
            get { return DateTime.Now; }
        }
    }
}
