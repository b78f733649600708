using DBUtility;
using System.Data;

namespace Holders
{
    /// <summary>Runs the query on the helper's database and loads its rows into table, which it returns.</summary>
    public static class ProtectedSelfHolder134
    {
        public static DataTable FillTable(DbHelper helper, string sql, DataTable table) => Fill(helper, sql, table);
        public static DataTable FillDataTable(DbHelper helper, string sql, DataTable table) => Fill(helper, sql, table);
        public static DataTable Invoke(DbHelper helper, string sql, DataTable table) => Fill(helper, sql, table);
        public static DataTable Query(DbHelper helper, string sql, DataTable table) => Fill(helper, sql, table);
        public static DataTable Get(DbHelper helper, string sql, DataTable table) => Fill(helper, sql, table);
        public static DataTable Fill(DbHelper helper, string sql, DataTable table)
        {
            DataSet ds = helper.Query(sql);
            if (ds.Tables.Count > 0) table.Merge(ds.Tables[0]);
            return table;
        }
    }
}
