namespace DBUtility.WEBEditionName
{
    internal static class WSqlDebug
    {
        /// <summary>The command text to run for the account set: the text as given.</summary>
        public static string GetCommandText(string sql, string DBName)
        {
            return sql;
        }
    }
}
