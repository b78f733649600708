namespace DBUtility.WEBEditionName
{
    /// <summary>The text that selects an account set in front of a query.</summary>
    internal static class ERPSqlGet
    {
        public static string GetUsingDBSql(string DBName)
        {
            return "use [" + (DBName ?? "").Replace("]", "]]") + "];\r\n";
        }

        /// <summary>The text with its database named: GetUsingDBSql already names it.</summary>
        public static string ReplaceDBName(string sql, string DBName)
        {
            return sql;
        }
    }
}
