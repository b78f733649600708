using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Copies of the price tables into the phone's local (SQLite) store.</summary>
    internal static class SqliteData
    {
        internal static class SqlBulkCopyData
        {
            /// <summary>Writes the rows of <paramref name="table"/> into the table <paramref name="tableName"/> of the SQLite database (see SQLiteHelper.SqliteExcute).</summary>
            public static bool InsertDataByBulkcopy(DataTable table, string tableName, string connection)
            {
                return SQLiteHelper.SqliteExcute(table, tableName, connection);
            }
        }
    }
}
