/*
 * Answers the current local time of the machine running the web application.
 */
using System;

namespace EVTAVIA.Controllers
{
    public static class TimeHelper
    {
        public static DateTime GetServerTime()
        {
            return DateTime.Now;
        }
    }
}
