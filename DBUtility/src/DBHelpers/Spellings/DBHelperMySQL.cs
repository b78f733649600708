namespace DBUtility
{
    /// <summary>A MySQL helper bound to one database (DBHelperMySQL.Quality().GetDBHelper(name)).</summary>
    public class DBHelperMySQL
    {
        private readonly string connection;

        private DBHelperMySQL(string connOrDbName)
        {
            connection = connOrDbName;
        }

        /// <summary>The helper on the default MySQL connection (appSettings "MySqlConnectionString").</summary>
        public static DBHelperMySQL Quality()
        {
            return new DBHelperMySQL(null);
        }

        /// <summary>A helper on the database (or Web.config entry) of that name.</summary>
        public DBHelperMySQL GetDBHelper(string dbName)
        {
            return new DBHelperMySQL(dbName);
        }

        public object GetSingle(string sql)
        {
            return DbHelperMySQL.GetSingle(connection, sql);
        }

        public DataTableSet QueryAdapter(string sql)
        {
            return DbHelperMySQL.Query(connection, sql);
        }
    }
}
