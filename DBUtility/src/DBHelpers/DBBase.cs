using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    public class DBBase
    {
        public static DataTable ExecuteTable(string dbName, string sql, CommandType commandType) { return Ado.Set(dbName, sql, null, commandType); }

        public static IDataParameter BuildParameter(string name, object value) { return new SqlParameter(name, value ?? System.DBNull.Value); }

        /// <summary>Runs a stored procedure; true when it ran.</summary>
        public static bool RunProc(string dbName, string procName, IDataParameter[] parameters)
        {
            Ado.Exec(dbName, procName, parameters, CommandType.StoredProcedure);
            return true;
        }

        /// <summary>Rows affected by the command on dbName.</summary>
        public static int ExecuteNonQuery(string dbName, CommandInfo cmd) { return Ado.Exec(dbName, cmd.CommandText, cmd.Parameters); }

        /// <summary>The first value of the query on dbName (null when there is none).</summary>
        public static object ExecuteScalar(string dbName, string sql) { return Ado.Value(dbName, sql); }

        /// <summary>The connection of the WMS database: Web.config entry "WMSDb", else that catalog on the default server.</summary>
        public static string GetDbModel() { return DbConnectionProvider.Resolve("WMSDb"); }
    }
}
