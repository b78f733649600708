namespace WELRENIX
{
    /// <summary>
    /// The upgrade from the 7.7 line: Backup\HistoricalVersion77.sql, then the edition's own
    /// Backup\HistoricalVersion77_&lt;edition&gt;.sql when it ships one.
    /// </summary>
    public class HistoricalVersion77
    {
        private readonly Install ins = new Install();

        public bool InstallScript09(string EditionName)
        {
            return RunHistoricalVersion77() && ins.RunScriptIfPresent("HistoricalVersion77_" + EditionName);
        }

        public bool RunHistoricalVersion77()
        {
            return ins.RunScript("HistoricalVersion77");
        }
    }
}
