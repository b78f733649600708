using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Queries of the ERP A8 edition's PBS lists on a connection.</summary>
    internal static class Conn_PBS
    {
        /// <summary>Fills <paramref name="table"/> with the rows of <paramref name="sql"/> (one page when the options ask for it), passing the @parameters the SQL names.</summary>
        public static DataTable GetData(string connection, string sql, DataTable table, Dictionary<string, object> options)
        {
            return Ado.Fill(table, Ado.Page(Ado.Set(connection, sql, Ado.Named(options, sql)), options));
        }

        public static DataSet GetDataSet(string connection, string sql)
        {
            return Ado.Set(connection, sql);
        }
    }
}
