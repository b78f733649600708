namespace DBUtility
{
    /// <summary>DBConnection.Connection.GetCon(db): the connection string of a database.</summary>
    public class DBConnection
    {
        public class Connection
        {
            public static string GetCon(string dbName) { return DbConnectionProvider.Resolve(dbName); }
        }
    }
}
