using DBUtility;
using System.Data;

namespace Holders
{
    /// <summary>Runs the query on the helper's database and loads its rows into table, which it returns.</summary>
    public static class QueryTableFiller
    {
        public static DataTable Fill(DbHelperSQL helper, string sql, DataTable table)
        {
            DataSet ds = helper.Query(sql);
            if (ds.Tables.Count > 0) table.Merge(ds.Tables[0]);
            return table;
        }
    }
}
