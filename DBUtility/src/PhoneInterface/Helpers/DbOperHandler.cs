using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>Stored procedures of the 12.0 edition's member cards, on a connection given as settings (BLL.CommonHandler.GetDic).</summary>
    internal static class DbOperHandler
    {
        internal static class Procedures
        {
            /// <summary>Runs the procedure with the arguments (a name/value dictionary: @name = value); its first result set, filled into <paramref name="table"/>.</summary>
            public static DataTable ExecuteProcedure(IDictionary<string, object> connection, string procedureName, DataTable table, object arguments)
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                if (arguments != null)
                    foreach (KeyValuePair<string, object> a in (IDictionary<string, object>)arguments)
                        parameters.Add(new SqlParameter(a.Key.StartsWith("@") ? a.Key : "@" + a.Key, a.Value ?? System.DBNull.Value));
                return Ado.Fill(table, Ado.Set(BLL.BaseDb.Connection(connection), procedureName, parameters, CommandType.StoredProcedure));
            }
        }

        internal static class Functions
        {
            public static DataTable GetDataTable(DataTable table)
            {
                return table ?? new DataTable();
            }
        }
    }
}
