using System;
using EVTAVIA.Controllers;

namespace DBUtility
{
    /// <summary>The server's hardware information, as the registration pages send it.</summary>
    public static class WLTPubClass
    {
        /// <summary>The address of the server's first active network card.</summary>
        public static string PCMACaddressKHT
        {
            get { return PCIsKeyBLL.PCMACaddressKHT; }
        }

        /// <summary>The server's machine name and network-card address.</summary>
        public static string PCHardWareInfo
        {
            get { return Environment.MachineName + "|" + PCMACaddressKHT; }
        }
    }
}
