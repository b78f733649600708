namespace Singletons
{
    /// <summary>A request value made fit for a quoted SQL literal (single quotes doubled; null becomes empty).</summary>
    public static class SingletonHolder08720
    {
        public static string FormatRequest(string value) => value == null ? "" : value.Replace("'", "''");
    }
}
