using System.Collections.Generic;
using System.Data;

namespace DAL
{
    /// <summary>Paged queries of the 12.0 edition's product lists.</summary>
    internal static class PageSqlDAL
    {
        /// <summary>Fills <paramref name="table"/> with one page (page_index from 1, page_size) of the rows of <paramref name="sql"/> on that connection.</summary>
        public static DataTable GetQueryPager(string connection, string sql, DataTable table, Dictionary<string, object> parameters)
        {
            Dictionary<string, object> options = new Dictionary<string, object>();
            object value;
            if (parameters != null && parameters.TryGetValue("page_index", out value)) options["PageIndex"] = value;
            if (parameters != null && parameters.TryGetValue("page_size", out value)) options["PageSize"] = value;
            return DBUtility.Ado.Fill(table, DBUtility.Ado.Page(DBUtility.Ado.Set(connection, sql), options));
        }
    }
}
