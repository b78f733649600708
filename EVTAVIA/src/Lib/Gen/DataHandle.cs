namespace EVTAVIA.Controllers
{
    public static class DataHandle
    {
        /// <summary>The statement with its placeholders filled (the values are made safe by the caller).</summary>
        public static string FormatSQLString(string sql, params object[] values)
        {
            return string.Format(sql, values);
        }
    }
}
