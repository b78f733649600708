using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>Helpers bound to an account set (the warehouse-area and column-design queries).</summary>
    internal class DbManager
    {
        public static readonly DbManager Instance = new DbManager();

        /// <summary>A helper bound to the account set <paramref name="dbName"/>.</summary>
        public Helper GetDbHelper(string dbName)
        {
            return new Helper(dbName);
        }

        internal sealed class Helper
        {
            private readonly string dbName;

            public Helper(string dbName)
            {
                this.dbName = dbName;
            }

            /// <summary>The result sets of <paramref name="sql"/> on the account set.</summary>
            public DataSet Query(string sql, params SqlParameter[] parameters)
            {
                return Ado.Set(DbConnectionProvider.Resolve(dbName), sql, parameters);
            }

            /// <summary>The rows of <paramref name="sql"/> on the account set, reached through the server <paramref name="serverConnection"/>.</summary>
            public DataTable QueryTable(string sql, string serverConnection)
            {
                return Ado.Set(DbHelperSQL.Bind(serverConnection, dbName), sql);
            }
        }
    }
}
