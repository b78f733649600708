/*
 * Returns an exception's Message as is. A null exception throws NullReferenceException.
 */
using System;

namespace EVTAVIA.Controllers
{
    public static class CommonTran
    {
        public static string GetMsg(Exception ex)
        {
            return ex.Message;
        }
    }
}
