using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace DBUtility
{
    /// <summary>The call shapes that only the phone interface classes (PhoneInterface) use.</summary>
    public partial class SQLiteHelper
    {
        /// <summary>Fills <paramref name="table"/> with the rows of <paramref name="sql"/>, passing the @parameters the SQL names (taken from <paramref name="parameters"/>).</summary>
        public static DataTable ExecuteDataTable(string conn, string sql, DataTable table, IDictionary<string, object> parameters)
        {
            List<SQLiteParameter> list = new List<SQLiteParameter>();
            if (parameters != null)
                foreach (KeyValuePair<string, object> p in parameters)
                {
                    string name = p.Key.StartsWith("@") ? p.Key : "@" + p.Key;
                    if (sql != null && sql.IndexOf(name, System.StringComparison.OrdinalIgnoreCase) >= 0)
                        list.Add(new SQLiteParameter(name, p.Value ?? System.DBNull.Value));
                }
            return Ado.Fill(table, ExecuteDataTable(conn, sql, list.ToArray()));
        }

        /// <summary>
        /// The order report of the phone's local store (by order types, server time and paging
        /// options): how the query is put together from them is not in this repository.
        /// </summary>
        public static DataTable QueryDataTable(string conn, string sql, DataTable types, System.DateTime serverTime, IDictionary<string, object> options)
        {
            throw new System.NotSupportedException("SQLiteHelper.QueryDataTable(types, serverTime, options): how this is worked out is not in this repository.");
        }

        /// <summary>Fills <paramref name="table"/> with the rows of <paramref name="sql"/>.</summary>
        public static DataTable Query(string conn, string sql, DataTable table)
        {
            return Ado.Fill(table, ExecuteDataTable(conn, sql));
        }

        /// <summary>Fills <paramref name="table"/> with the rows of <paramref name="sql"/>, one page of them when the options ask for it (isPage, currentPageIndex from 1, pageSize).</summary>
        public static DataTable Query(string conn, string sql, DataTable table, IDictionary<string, object> options)
        {
            Dictionary<string, object> paging = new Dictionary<string, object>(System.StringComparer.OrdinalIgnoreCase);
            if (options != null)
                foreach (KeyValuePair<string, object> o in options)
                    paging[string.Equals(o.Key, "currentPageIndex", System.StringComparison.OrdinalIgnoreCase) ? "PageIndex" : o.Key] = o.Value;
            return Ado.Fill(table, Ado.Page(ExecuteDataTable(conn, sql), paging));
        }

        /// <summary>The value of column <paramref name="index"/> of the first row, as text ("" when there is none; see GetSingleValue).</summary>
        public static string ExecuteScalar(string conn, string sql, int index)
        {
            return GetSingleValue(conn, sql, index);
        }
    }
}
