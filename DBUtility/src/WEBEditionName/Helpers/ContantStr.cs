namespace DBUtility.WEBEditionName
{
    /// <summary>The connection string of an account set (a connection string passes through), under the name the web editions call it by.</summary>
    internal static class ContantStr
    {
        public static string getConnStr(string DBName)
        {
            return DbConnectionProvider.Resolve(DBName);
        }
    }
}
