namespace DBUtility
{
    /// <summary>SQL texts of the web editions by key. Their text is not in this repository.</summary>
    public static class WEBEndition_Sql
    {
        public static string GetSql(string dbName, string key)
        {
            throw NotInRepo.Text("WEBEndition_Sql \"" + key + "\"");
        }
    }
}
