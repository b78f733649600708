using System;

namespace EVTAVIA
{
    /// <summary>Helpers of the daily account reconciliation methods.</summary>
    public static class CommonFun
    {
        /// <summary>Records a step of a user's request in the running log's "UserLog_yyyyMMdd" file (UserHotRunLog).</summary>
        public static void Insertloginfo(string userId, string text)
        {
            UserHotRunLog.WriteLog("UserLog_" + DateTime.Now.ToString("yyyyMMdd"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + userId + " " + text);
        }
    }
}
