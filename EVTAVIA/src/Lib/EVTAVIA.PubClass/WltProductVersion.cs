using System;

namespace EVTAVIA.PubClass
{
    /// <summary>The product's registration codes (DBUtility has a class of this name of its own).</summary>
    public class WltProductVersion
    {
        /// <summary>
        /// The machine's registration code from its hardware information and a key. How it is made is
        /// not in this repository and none is made here, so the registration check stays in force.
        /// </summary>
        public string Ver_GetPCHardWareInfo(string hardwareInfo, string key)
        {
            throw new NotSupportedException("WltProductVersion.Ver_GetPCHardWareInfo: the registration-code scheme is not in this repository");
        }
    }
}
