using System;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// The error of a member whose query, statement, text or rule this repository does not hold:
    /// the member stops with it, naming itself.
    /// </summary>
    public static class Lacking
    {
        public static Exception Of(string member)
        {
            return new NotSupportedException(member + ": the query, text or rule it needs is not in this repository");
        }
    }
}
