using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>Stored procedures of the ERP A8 edition's stock cube.</summary>
    internal static class StoreProceduresHelper
    {
        /// <summary>Runs the procedure with the arguments (@name = value) and fills <paramref name="table"/> with its first result set.</summary>
        public static DataTable GetStoreProceduresReturnDataTable(string connection, string procedureName, DataTable table, Dictionary<string, object> arguments)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (arguments != null)
                foreach (KeyValuePair<string, object> a in arguments)
                    parameters.Add(new SqlParameter(a.Key.StartsWith("@") ? a.Key : "@" + a.Key, a.Value ?? System.DBNull.Value));
            return Ado.Fill(table, Ado.Set(connection, procedureName, parameters, CommandType.StoredProcedure));
        }
    }
}
