/*
 * GetKeyString throws the exception Lacking.Of gives for its name, whatever argument it receives.
 */
using System;

namespace EVTAVIA.Controllers
{
    public static class SParameter
    {
        public static string GetKeyString(object isAssignDispatchTeam)
        {
            throw Lacking.Of("SParameter.GetKeyString");
        }
    }
}
