using System;
using System.Configuration;
using System.IO;

namespace EVTAVIA
{
    /// <summary>
    /// The web service's running log: one text file per key in the folder of appSettings "LogPath"
    /// (none: EVTAVIA-log in the temporary folder).
    /// </summary>
    public static class UserHotRunLog
    {
        private static readonly object Sync = new object();

        public static void WriteLog(string fileKey, string text)
        {
            string folder = ConfigurationManager.AppSettings["LogPath"];
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.Combine(Path.GetTempPath(), "EVTAVIA-log");
            }
            lock (Sync)
            {
                Directory.CreateDirectory(folder);
                File.AppendAllText(Path.Combine(folder, fileKey + ".txt"), text + Environment.NewLine);
            }
        }
    }

    public static class PC_INF_LOG
    {
        /// <summary>The print service's log of the bills uploaded for printing.</summary>
        public static class PrintService
        {
            public static void Log(object data, object text)
            {
                UserHotRunLog.WriteLog("PrintService_" + DateTime.Now.ToString("yyyyMMdd"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + " " + Newtonsoft.Json.JsonConvert.SerializeObject(data));
            }
        }
    }
}
