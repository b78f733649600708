using DBUtility;
using System.Data;

namespace Holders
{
    /// <summary>Runs the query on the helper's database and loads its rows into table, which it returns.</summary>
    public static class QueryTableFiller
    {
        public static DataTable FillTable(DbHelperSQL helper, string sql, DataTable table) => Fill(helper, sql, table);
        public static DataTable FillDataTable(DbHelperSQL helper, string sql, DataTable table) => Fill(helper, sql, table);
        public static DataTable Invoke(DbHelperSQL helper, string sql, DataTable table) => Fill(helper, sql, table);
        public static DataTable Query(DbHelperSQL helper, string sql, DataTable table) => Fill(helper, sql, table);
        public static DataTable Get(DbHelperSQL helper, string sql, DataTable table) => Fill(helper, sql, table);
        public static DataTable Fill(DbHelperSQL helper, string sql, DataTable table)
        {
            DataSet ds = helper.Query(sql);
            if (ds.Tables.Count > 0) table.Merge(ds.Tables[0]);
            return table;
        }
    }
}
