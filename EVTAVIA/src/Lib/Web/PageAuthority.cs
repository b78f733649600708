using System;

namespace EVTAVIA.Controllers
{
    public static class PageAuthority
    {
        /// <summary>Whether the signed-in user holds a page privilege: the rights query is not in this repository.</summary>
        public static bool HavePrivilig(int privilegeId)
        {
            throw new NotSupportedException("PageAuthority.HavePrivilig(" + privilegeId + "): the rights query is not in this repository");
        }
    }
}
