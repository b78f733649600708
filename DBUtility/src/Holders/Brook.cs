using System.Collections.Generic;
using System.Data;
using DBUtility;

namespace Holders
{
    public static class Brook
    {
        public static DataTable Query(DbHelperSQL helper, string sql, DataTable table, Dictionary<string, object> parameters) => helper.ExecuteSqlForDataTable(sql, table, parameters);

        public static DataTable Invoke(DbHelperSQL helper, string sql, DataTable table, Dictionary<string, object> parameters) => helper.ExecuteSqlForDataTable(sql, table, parameters);

        public static DataTable Execute(DbHelperSQL helper, string sql, DataTable table, Dictionary<string, object> parameters) => helper.ExecuteSqlForDataTable(sql, table, parameters);

        public static DataTable Read(DbHelperSQL helper, string sql, DataTable table, Dictionary<string, object> parameters) => helper.ExecuteSqlForDataTable(sql, table, parameters);

        public static DataTable ExecuteDataTable(DbHelperSQL helper, string sql, DataTable table, Dictionary<string, object> parameters) => helper.ExecuteSqlForDataTable(sql, table, parameters);

        public static DataTable GetSelectPageByProName(DbHelperSQL helper, string sql, DataTable table, Dictionary<string, object> parameters) => helper.ExecuteSqlForDataTable(sql, table, parameters);

        public static DataTable QueryPage(DbHelperSQL helper, string sql, DataTable table, Dictionary<string, object> parameters) => helper.ExecuteSqlForDataTable(sql, table, parameters);

        public static DataTable FillPagedTable(DbHelperSQL helper, string sql, DataTable table, Dictionary<string, object> parameters) => helper.ExecuteSqlForDataTable(sql, table, parameters);
    }
}
