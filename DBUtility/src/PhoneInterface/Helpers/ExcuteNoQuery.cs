using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Batches of the ERP V1 edition's member reports on a connection.</summary>
    internal static class ExcuteNoQuery
    {
        /// <summary>
        /// Runs the batch with the @parameters it names (taken from <paramref name="parameters"/>)
        /// and fills <paramref name="table"/> with its first result set.
        /// </summary>
        public static DataTable DataSetQuery(string connection, string sql, DataTable table, Dictionary<string, object> parameters)
        {
            return Ado.Fill(table, Ado.Set(connection, sql, Ado.Named(parameters, sql)));
        }
    }
}
