namespace DBUtility
{
    /// <summary>The connection string of an account set's database (DbConnectionProvider).</summary>
    public class ConnectionStringFactory
    {
        public static string GetConnectionString(string dbName) { return DbConnectionProvider.Resolve(dbName); }
    }
}
