using WELRENIX.HistoricalVersion;

namespace App.Instances
{
    public static class InstanceHolder0802
    {
        public static void Invoke(string logName, string[] lines) => DBManager.WriteLog(logName, lines);
    }
}
