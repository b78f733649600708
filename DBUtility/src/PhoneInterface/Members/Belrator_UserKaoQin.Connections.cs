using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// The connection and the queries of the attendance (KaoQin) tables, declared in the class so
    /// that "DBManager" and "DbConnection" mean them here only (elsewhere those names are the
    /// namespace DBUtility.DBManager, System.Data.Common.DbConnection and WELRENIX's DBManager).
    /// </summary>
    public partial class Belrator_UserKaoQin
    {
        internal static class DBManager
        {
            /// <summary>The rows of <paramref name="sql"/> on that connection, as a table named <paramref name="tableName"/>.</summary>
            public static DataTable Query(string connection, string sql, string tableName)
            {
                DataTable dt = Ado.Set(connection, sql);
                if (!string.IsNullOrEmpty(tableName)) dt.TableName = tableName;
                return dt;
            }

            /// <summary>The first column of the first row as a whole number (0 when there is none).</summary>
            public static int ExecuteScalar(string connection, string sql, string tableName)
            {
                object value = Ado.Value(connection, sql);
                return value == null ? 0 : Convert.ToInt32(value);
            }
        }

        internal static class DbConnection
        {
            /// <summary>The server connection the attendance queries run on (the default connection; the SQL names the account set).</summary>
            public static string spConn2
            {
                get { return DbConnectionProvider.DefaultConnection; }
            }
        }
    }
}
