using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace Model
{
    /// <summary>
    /// SQL Server access of the web console's registration pages (the default connection,
    /// appSettings "ConnectionString"), and the registration data file they read.
    /// </summary>
    public class DBMssql
    {
        /// <summary>The command's rows, run on the default connection.</summary>
        public static DataTable QueryDataTable(IDbCommand command)
        {
            using (SqlConnection conn = new SqlConnection(DbConnectionProvider.DefaultConnection))
            {
                command.Connection = conn;
                using (IDataReader reader = Open(conn, command))
                    return DataTableSet.Load(reader);
            }
        }

        public static DataTable GetDataTable(IDbCommand command)
        {
            return QueryDataTable(command);
        }

        /// <summary>The first table of an XML data file (DataSet.ReadXml); null when the file is missing.</summary>
        public static DataTable GetDataTable(string xmlPath)
        {
            if (!System.IO.File.Exists(xmlPath)) return null;
            DataSet ds = new DataSet();
            ds.ReadXml(xmlPath);
            return ds.Tables.Count > 0 ? ds.Tables[0] : null;
        }

        /// <summary>Runs a stored procedure; the rows it affected.</summary>
        public static int ExecuteSql(string procName, SqlParameter[] parameters, int timeout = 30)
        {
            using (SqlConnection conn = new SqlConnection(DbConnectionProvider.DefaultConnection))
            {
                IDbCommand cmd = Ado.Command(conn, null, procName, CommandType.StoredProcedure, parameters, timeout);
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>A table that has rows.</summary>
        public static bool XG_IsValidDataTable(DataTable table)
        {
            return table != null && table.Rows.Count > 0;
        }

        private static IDataReader Open(SqlConnection conn, IDbCommand command)
        {
            conn.Open();
            return command.ExecuteReader();
        }
    }

    /// <summary>Commands for DBMssql.</summary>
    public class DBConnTool
    {
        public static IDbCommand GetDbCommand(string sql, params SqlParameter[] parameters)
        {
            SqlCommand cmd = new SqlCommand(sql);
            if (parameters != null)
                foreach (SqlParameter p in parameters) cmd.Parameters.Add(p);
            return cmd;
        }
    }
}
