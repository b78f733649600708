using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>Paged report queries (the ElvaRex 3 edition's order reports) on a connection.</summary>
    internal static class PageDataHelper
    {
        /// <summary>The rows of <paramref name="sql"/> with the given parameters.</summary>
        public static DataTable GetDataTable(string connection, string sql, PageDataParams parameters)
        {
            return Ado.Set(connection, sql, parameters);
        }

        /// <summary>
        /// The rows of a paging query: the parameters, plus the paging values (@Flag, @pageIndex,
        /// @pageSize, ...) that the SQL names.
        /// </summary>
        public static DataTable GetPageData(string connection, string sql, PageDataParams parameters, Dictionary<string, object> paging)
        {
            List<SqlParameter> all = new List<SqlParameter>(parameters ?? new PageDataParams());
            all.AddRange(Ado.Named(paging, sql));
            return Ado.Set(connection, sql, all);
        }
    }
}
