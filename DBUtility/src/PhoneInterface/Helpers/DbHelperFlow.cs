using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helper of the money-bill approval flow and its log, on one account set.</summary>
    internal class DbHelperFlow
    {
        /// <summary>A helper bound to the account set <paramref name="dbName"/>.</summary>
        public FlowContext GetContext(string dbName)
        {
            return new FlowContext(DbConnectionProvider.Resolve(dbName));
        }

        internal sealed class FlowContext
        {
            private readonly string connection;

            public FlowContext(string connection)
            {
                this.connection = connection;
            }

            /// <summary>True when the query returns a row.</summary>
            public bool Exists(string sql)
            {
                return Ado.Set(connection, sql).Tables[0].Rows.Count > 0;
            }

            /// <summary>Runs a statement; true when it changed at least one row.</summary>
            public bool ExecuteSql(string sql, params SqlParameter[] parameters)
            {
                return Ado.Exec(connection, sql, parameters) > 0;
            }

            public DataSet Query(string sql)
            {
                return Ado.Set(connection, sql);
            }
        }
    }
}
