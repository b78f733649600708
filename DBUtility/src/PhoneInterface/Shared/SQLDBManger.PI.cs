namespace DBUtility.DBManager
{
    /// <summary>The call the phone's local-store setup (DbTable) makes on the database manager.</summary>
    public partial class SQLDBManger
    {
        /// <summary>Runs a batch of statements on the SQLite database <paramref name="sqliteFile"/>; the number of rows it changed.</summary>
        public static int UpdateRecored(string sql, string sqliteFile)
        {
            return SQLiteHelper.ExecuteNonQuery(sqliteFile, sql);
        }
    }
}
