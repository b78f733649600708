using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>The call shapes that only the phone interface classes (PhoneInterface) use.</summary>
    public partial class SqlHelper
    {
        /// <summary>The rows of <paramref name="sql"/> on a connection string or database name (parameters, then the command type).</summary>
        public static DataTable GetDataTable(object conn, string sql, SqlParameter[] cmdParms, CommandType commandType)
        {
            return Ado.Set(conn, sql, cmdParms, commandType);
        }

        /// <summary>The rows of the stored procedure <paramref name="procName"/>, its arguments given by name (@name = value).</summary>
        public static DataTable GetDataTable(object conn, string procName, IDictionary<string, object> arguments)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (arguments != null)
                foreach (KeyValuePair<string, object> a in arguments)
                    parameters.Add(new SqlParameter(a.Key.StartsWith("@") ? a.Key : "@" + a.Key, a.Value ?? System.DBNull.Value));
            return Ado.Set(conn, procName, parameters, CommandType.StoredProcedure);
        }

        /// <summary>The result sets of <paramref name="sql"/> on a connection string or database name (the command type first).</summary>
        public static DataTableSet Query(object conn, CommandType commandType, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Set(conn, sql, cmdParms, commandType);
        }

        /// <summary>The result sets of <paramref name="sql"/> on the default connection.</summary>
        public static DataTableSet Query(string sql, SqlParameter[] cmdParms, CommandType commandType)
        {
            return Ado.Set(null, sql, cmdParms, commandType);
        }

        /// <summary>The rows of <paramref name="sql"/> on the default connection (it may begin with "use [db]"), passing the @parameters the SQL names.</summary>
        public static DataTable ExecuteDataTable(string sql, CommandType commandType, IDictionary<string, object> parameters)
        {
            return Ado.Set(null, sql, Ado.Named(parameters, sql), commandType);
        }

        /// <summary>
        /// The first value of a query made of a text and a condition: the condition goes into the
        /// text's {0}, or after the text when it has none; 0 when there is no value.
        /// </summary>
        public static int ExecuteScalar(object conn, string sql, string condition)
        {
            string text = sql != null && sql.Contains("{0}") ? string.Format(sql, condition) : sql + " " + condition;
            object value = Ado.Value(conn, text);
            return value == null ? 0 : System.Convert.ToInt32(value);
        }
    }
}
