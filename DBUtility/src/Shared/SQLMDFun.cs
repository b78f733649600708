namespace Model
{
    /// <summary>SQL text helpers.</summary>
    public static class SQLMDFun
    {
        /// <summary>A value made fit for a quoted SQL literal (single quotes doubled).</summary>
        public static string aggrementSQLstr(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
