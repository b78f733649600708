namespace DBUtility
{
    /// <summary>Settings of Billtype's lookups.</summary>
    internal static class Settings
    {
        /// <summary>The database kind (appSettings "dbType"; the account sets are SQL Server databases, so DBMgr needs none).</summary>
        public static string dbType { get { return DbConnectionProvider.Setting("dbType"); } }
    }
}
