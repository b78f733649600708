using System.Data;

namespace DBUtility
{
    /// <summary>Queries on a SQLite file (a connection string or a file path).</summary>
    public static class SqliteDataBase
    {
        public static DataTableSet GetDataSet(string connStr, CommandType commandType, string sql)
        {
            using (System.Data.SQLite.SQLiteConnection conn = Ado.Lite(connStr))
                return Ado.DataSet(conn, sql, null, commandType);
        }
    }
}
