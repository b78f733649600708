using System.Data;

namespace DBUtility
{
    /// <summary>Contexts on a connection string or database name.</summary>
    public class DbFactory
    {
        public static string ConnectionString
        {
            get { return DbConnectionProvider.DefaultConnection; }
        }

        /// <summary>A new context on the default connection.</summary>
        public static DbContext Db
        {
            get { return new DbContext(); }
        }

        public static DbContext Create(string connStrOrDbName) { return DbContext.Create(connStrOrDbName); }

        public static DbContext CreateDbContext(object connStr, object context) { return new DbContext(connStr, context); }
    }
}
