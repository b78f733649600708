namespace DBUtility
{
    public class ConnectionHelper
    {
        public string GetConnectionString(string dbName) { return DbConnectionProvider.Resolve(dbName); }

        public string GetConnection(string dbName) { return DbConnectionProvider.Resolve(dbName); }
    }
}
