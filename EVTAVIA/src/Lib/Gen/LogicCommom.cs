/*
 * GetSnoo throws what Lacking.Of returns, for any object and bill id.
 */
using System;

namespace EVTAVIA.Controllers
{
    public static class LogicCommom
    {
        public static string GetSnoo(object wLT, string tradeBillID)
        {
            throw Lacking.Of("LogicCommom.GetSnoo");
        }
    }
}
