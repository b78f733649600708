using System.Data;

namespace DAL
{
    /// <summary>Lists of IxreDex_12_0's customer notes and schedules.</summary>
    internal sealed class BaseProvider
    {
        private readonly string dbName;

        private BaseProvider(string DBName)
        {
            dbName = DBName;
        }

        public static BaseProvider CreateInstance(string DBName)
        {
            return new BaseProvider(DBName);
        }

        /// <summary>
        /// "select fields from table [where ...] [order by ...]"; with an order, page (1-based) of
        /// size rows; without one, every row.
        /// </summary>
        public DataTable GetList(string table, string fields, string where, string order, int page, int size)
        {
            string sql = "select " + fields + " from " + table + (string.IsNullOrWhiteSpace(where) ? "" : " where " + where);
            if (!string.IsNullOrWhiteSpace(order))
                sql += " order by " + order + " offset " + ((page - 1) * size) + " rows fetch next " + size + " rows only";
            return DBUtility.Ado.Set(dbName, sql).ToDataTable();
        }

        /// <summary>Page page (1-based, as GetList) of size rows of "select fields from table [where ...]", in the order given (the table's own order when none).</summary>
        public DataTable GetListByPage(string table, string fields, int size, string where, string order, int page)
        {
            return GetList(table, fields, where, string.IsNullOrWhiteSpace(order) ? "(select null)" : order, page, size);
        }

        /// <summary>Runs an insert, update or delete; the rows affected.</summary>
        public int Update(string sql)
        {
            return DBUtility.Ado.Exec(dbName, sql);
        }
    }
}
