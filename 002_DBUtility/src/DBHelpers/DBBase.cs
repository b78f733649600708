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
    }
}
