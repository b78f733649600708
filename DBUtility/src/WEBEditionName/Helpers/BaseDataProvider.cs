namespace DBUtility.WEBEditionName
{
    /// <summary>The local SQL Server of the web console.</summary>
    internal static class BaseDataProvider
    {
        public static readonly LocalSqlServer localsqlServer = new LocalSqlServer();

        internal sealed class LocalSqlServer
        {
            /// <summary>The connection string that the helpers run on (a database name is resolved).</summary>
            public string BaseSqlHelper(string connection)
            {
                return DbConnectionProvider.Resolve(connection);
            }
        }
    }
}
