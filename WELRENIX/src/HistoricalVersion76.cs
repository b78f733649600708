namespace WELRENIX
{
    /// <summary>
    /// The upgrade from the 7.6 line: Backup\HistoricalVersion76.sql, then the edition's own
    /// Backup\HistoricalVersion76_&lt;edition&gt;.sql when it ships one.
    /// </summary>
    public class HistoricalVersion76
    {
        private readonly Install ins = new Install();

        public bool InstallScript07(string SqlDbs, string EditionName, string SerVer, string SerEdition, bool CopyRightShow, double VersionNumForApk)
        {
            return RunHistoricalVersion76() && ins.RunScriptIfPresent("HistoricalVersion76_" + EditionName);
        }

        public bool RunHistoricalVersion76()
        {
            return ins.RunScript("HistoricalVersion76");
        }
    }
}
