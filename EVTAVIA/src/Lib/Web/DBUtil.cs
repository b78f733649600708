/*
 * Returns only the outermost exception's message; inner exceptions are not read.
 */
using System;

namespace EVTAVIA.Controllers
{
    public static class DBUtil
    {
        public static string GetExceptionMsg(Exception ex)
        {
            return ex.Message;
        }
    }
}
