using System;

namespace EVTAVIA.Controllers
{
    public static class bllGunTypes
    {
        /// <summary>The terminal type whose licence XML is read: it is not in this repository.</summary>
        public static string ksTermType
        {
            get { throw new NotSupportedException("bllGunTypes.ksTermType: the terminal type is not in this repository"); }
        }
    }
}
