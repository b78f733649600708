using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// The member-card (VIP) queries of the 12.0 edition: a connection as a set of settings
    /// (CommonHandler.GetDic) and the queries on it (BaseDb). (In this namespace the name stands
    /// before the BLL assembly's namespace, which DBUtility cannot reference.)
    /// </summary>
    internal static class BLL
    {
        internal static class CommonHandler
        {
            /// <summary>The settings of a connection (key "ConnectionString").</summary>
            public static Dictionary<string, object> GetDic(string connection)
            {
                return new Dictionary<string, object> { { "ConnectionString", connection } };
            }
        }

        internal static class BaseDb
        {
            /// <summary>The connection string of the account set <paramref name="dbName"/>.</summary>
            public static string GetDbConStr(string dbName)
            {
                return DbConnectionProvider.Resolve(dbName);
            }

            /// <summary>The rows of <paramref name="sql"/>, as a table named <paramref name="tableName"/>.</summary>
            public static DataTable GetListTableBySql(IDictionary<string, object> connection, string sql, string tableName)
            {
                DataTable dt = Ado.Set(Connection(connection), sql);
                if (!string.IsNullOrEmpty(tableName)) dt.TableName = tableName;
                return dt;
            }

            /// <summary>The rows of <paramref name="sql"/> into <paramref name="table"/>, one page when the arguments ask for it (IsPage, pageIndex, pageSize).</summary>
            public static DataTable GetListTableByParams(IDictionary<string, object> connection, string sql, DataTable table, Dictionary<string, object> arguments)
            {
                return Ado.Fill(table, Ado.Page(Ado.Set(Connection(connection), sql), arguments));
            }

            internal static string Connection(IDictionary<string, object> settings)
            {
                object value;
                return settings != null && settings.TryGetValue("ConnectionString", out value) ? (string)value : DbConnectionProvider.DefaultConnection;
            }
        }
    }
}
