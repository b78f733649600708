using System.Data;

namespace DBUtility
{
    public static class SQLDataBase
    {
        /// <summary>The rows of the query on the context's connection.</summary>
        public static DataTable GetData(DbContext context, string sql)
        {
            return context.GetDataTable(sql);
        }
    }
}
