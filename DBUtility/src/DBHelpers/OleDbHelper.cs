using System.Data;
using System.Data.OleDb;

namespace DBUtility
{
    /// <summary>
    /// OLE DB (Access / Excel files) helper. System.Data.OleDb runs on Windows only; elsewhere the
    /// provider throws when a connection opens.
    /// </summary>
    public class OleDbHelper
    {
        /// <summary>The connection string for an .mdb file path (a connection string is kept as it is).</summary>
        public static string Conn(object pathOrConn)
        {
            string s = pathOrConn == null ? "" : pathOrConn.ToString();
            return s.IndexOf('=') >= 0 ? s : "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + s;
        }

        public static DataTable ExecuteDataTable(string conn, CommandType commandType, string sql, params OleDbParameter[] cmdParms)
        {
            using (OleDbConnection c = new OleDbConnection(Conn(conn))) return Ado.DataSet(c, sql, cmdParms, commandType);
        }

        /// <summary>A query on the default OLE DB connection (appSettings "OleDbConnectionString").</summary>
        public static DataTable ExecuteReaderReturnDataTable(string sql, CommandType commandType)
        {
            return ExecuteDataTable(DbConnectionProvider.Text("OleDbConnectionString"), commandType, sql);
        }

        public static int CommandCode(string conn, CommandType commandType, string sql, params OleDbParameter[] cmdParms)
        {
            using (OleDbConnection c = new OleDbConnection(Conn(conn))) return Ado.NonQuery(c, sql, cmdParms, commandType);
        }

        public static object Scalar(string conn, CommandType commandType, string sql, params OleDbParameter[] cmdParms)
        {
            using (OleDbConnection c = new OleDbConnection(Conn(conn))) return Ado.Scalar(c, sql, cmdParms, commandType);
        }
    }
}
