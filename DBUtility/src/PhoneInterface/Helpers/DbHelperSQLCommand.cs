/*
 * Holds one connection string, fixed at creation through Instance because the constructor is
 * private, and runs SQL text on it to return rows.
 */
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>SQL text on one connection (the login-info queries).</summary>
    internal class DbHelperSQLCommand
    {
        private readonly string connection;

        private DbHelperSQLCommand(string connection)
        {
            this.connection = connection;
        }

        /// <summary>
        /// Each call builds a new object, so nothing is shared between callers.
        /// </summary>
        public static DbHelperSQLCommand Instance(string connection)
        {
            return new DbHelperSQLCommand(connection);
        }

        public DataTable ExecuteTable(string sql)
        {
            return Ado.Set(connection, sql);
        }
    }
}
