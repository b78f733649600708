using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>Helpers bound to an account set (the ElvaRex 3 edition's sales and audit reports).</summary>
    internal class EatStorageHelper
    {
        public DbHelper GetDbHelper(string dbName)
        {
            return new DbHelper(DbConnectionProvider.Resolve(dbName));
        }

        internal sealed class DbHelper
        {
            private readonly string connection;

            public DbHelper(string connection)
            {
                this.connection = connection;
            }

            /// <summary>The result sets of <paramref name="sql"/>.</summary>
            public DataSet Query(string sql)
            {
                return Ado.Set(connection, sql);
            }

            /// <summary>Fills <paramref name="table"/> with the rows of <paramref name="sql"/>.</summary>
            public DataTable Query(string sql, DataTable table)
            {
                return Ado.Fill(table, Ado.Set(connection, sql));
            }

            /// <summary>
            /// Fills <paramref name="table"/> with the rows of a command with parameters: a bare name
            /// (no white space) runs as a stored procedure, anything else as SQL text.
            /// </summary>
            public DataTable Query(string command, IDataParameter[] parameters, DataTable table)
            {
                CommandType type = command != null && command.Trim().IndexOfAny(new[] { ' ', '\t', '\r', '\n' }) < 0 ? CommandType.StoredProcedure : CommandType.Text;
                return Ado.Fill(table, Ado.Set(connection, command, parameters, type));
            }
        }
    }
}
