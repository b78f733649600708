using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>SQL on one account set, with the command type first (the notes and sales-settings queries).</summary>
    internal class AdoHelper
    {
        private readonly string connection;

        private AdoHelper(string connection)
        {
            this.connection = connection;
        }

        /// <summary>A helper bound to the account set <paramref name="dbName"/>.</summary>
        public static AdoHelper CreateHelper(string dbName)
        {
            return new AdoHelper(DbConnectionProvider.Resolve(dbName));
        }

        public DataTable ExecuteDataTable(CommandType commandType, string sql)
        {
            return Ado.Set(connection, sql, null, commandType);
        }

        public int ExecuteNonQuery(CommandType commandType, string sql)
        {
            return Ado.Exec(connection, sql, null, commandType);
        }
    }
}
