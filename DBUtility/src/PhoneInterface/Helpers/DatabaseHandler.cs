using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The phone's local (SQLite) databases of the 17.x report edition: by file or by account set.</summary>
    internal class DatabaseHandler
    {
        public static readonly DatabaseHandler Instance = new DatabaseHandler();

        /// <summary>Runs a statement on the SQLite file <paramref name="dbFile"/>; the number of rows it changed.</summary>
        public int Execute(string dbFile, string sql)
        {
            return SQLiteHelper.ExecuteNonQuery(dbFile, sql);
        }

        /// <summary>The first column of the first row on the SQLite file <paramref name="dbFile"/> (null when there is none).</summary>
        public object ExecScalarSql(string dbFile, string sql)
        {
            return SQLiteHelper.ExecuteScalar(dbFile, sql);
        }

        /// <summary>The local database of the account set <paramref name="dbName"/> (see SQLiteHelper.GetConnectionString).</summary>
        public Pool GetConnectionPool(string dbName)
        {
            return new Pool(SQLiteHelper.GetConnectionString(dbName));
        }

        internal sealed class Pool
        {
            private readonly string connection;

            public Pool(string connection)
            {
                this.connection = connection;
            }

            public int ExecSql(string sql)
            {
                return SQLiteHelper.ExecuteNonQuery(connection, sql);
            }

            public DataTable ExecuteDataTable(string sql)
            {
                return SQLiteHelper.ExecuteDataTable(connection, sql);
            }
        }
    }
}
