namespace DBUtility
{
    /// <summary>SQL texts of the web editions by key. Their text is not in this repository.</summary>
    public static class WebSqlMgr
    {
        public static string GetSql(string key)
        {
            throw NotInRepo.Text("WebSqlMgr \"" + key + "\"");
        }
    }
}
