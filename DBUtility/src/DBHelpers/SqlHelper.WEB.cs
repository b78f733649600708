using System.Data;

namespace DBUtility
{
    /// <summary>
    /// The instance forms the web editions call on a helper they create (new SqlHelper()); the
    /// connection comes with each call. Calls through the type name still reach the static forms.
    /// </summary>
    public partial class SqlHelper
    {
        /// <summary>
        /// Runs a statement that writes an image: the bytes go in as a parameter. The parameter's
        /// name in the statement (IxreDex_12_0's seal upload) is not in this repository.
        /// </summary>
        public static int ExecuteSql(object conn, string sql, byte[] image)
        {
            throw new System.NotSupportedException("SqlHelper.ExecuteSql(conn, sql, image): the statement's image parameter name is not in this repository.");
        }

        /// <summary>The first result table of sql on the connection or account set.</summary>
        public static DataTable GetDataTable(object conn, string sql)
        {
            return Ado.Set(conn, sql).ToDataTable();
        }

        public DataTable ExecuteDataTable(string conn, CommandType commandType, string sql)
        {
            return Ado.Set(conn, sql, null, commandType).ToDataTable();
        }

        public int ExecuteNonQuery(string conn, CommandType commandType, string sql)
        {
            return Ado.Exec(conn, sql, null, commandType);
        }

        public object ExecuteScalar(string conn, CommandType commandType, string sql)
        {
            return Ado.Value(conn, sql, null, commandType);
        }
    }
}
