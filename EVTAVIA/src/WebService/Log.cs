using System;

namespace EVTAVIA
{
    /// <summary>The web service's information log: one line per entry in the running log's "Info_yyyyMMdd" file (UserHotRunLog).</summary>
    public static class Log
    {
        public static void WriteInfo(string title, string text)
        {
            UserHotRunLog.WriteLog("Info_" + DateTime.Now.ToString("yyyyMMdd"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + title + " " + text);
        }
    }
}
