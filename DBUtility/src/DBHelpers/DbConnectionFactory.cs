/*
 * Maps a database name to its connection string through DbConnectionProvider, or to a new
 * DbHelperSQL on it.
 */
namespace DBUtility
{
    public class DbConnectionFactory
    {
        public static string ConnectionString
        {
            get { return DbConnectionProvider.DefaultConnection; }
        }

        /// <summary>
        /// A name containing '=' comes back unchanged; an empty name gives the default connection.
        /// </summary>
        public string GetConnectionString(string dbName) { return DbConnectionProvider.Resolve(dbName); }

        /// <summary>A helper on dbName.</summary>
        public DbHelperSQL OpenConnection(string dbName) { return new DbHelperSQL(dbName); }
    }
}
