namespace DBUtility.WEBEditionName
{
    /// <summary>The connection string of an account set (a connection string passes through), under the name the web editions call it by.</summary>
    internal static class PubDBSyntax
    {
        public static string GetSyntax(string DBName)
        {
            return DbConnectionProvider.Resolve(DBName);
        }
    }
}
