using System;
using log4net;

namespace EVTAVIA.PubClass
{
    /// <summary>The registration page's project settings and log (DBUtility has classes of this name of its own).</summary>
    public static class Pub_Class
    {
        public static class Wltpub_BillSetBLL
        {
            /// <summary>A project setting (e.g. the licence table of a virtual directory): the settings table is not in this repository.</summary>
            public static string GetInfoControl(string field, string virtualName, string column)
            {
                throw new NotSupportedException("Wltpub_BillSetBLL.GetInfoControl: the project-settings table is not in this repository");
            }
        }

        public static class WebLogInfo
        {
            private static readonly ILog log = LogManager.GetLogger("WebRegister");

            public static void WriteLog(string message)
            {
                log.Error(message);
            }
        }
    }
}
