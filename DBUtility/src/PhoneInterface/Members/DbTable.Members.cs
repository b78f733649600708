namespace DBUtility.PhoneInterface
{
    public static partial class DbTable
    {
        /// <summary>Creates an empty SQLite database file at <paramref name="path"/>; true when it exists afterwards.</summary>
        private static bool CreateSQLiteDb(string path)
        {
            System.Data.SQLite.SQLiteConnection.CreateFile(path);
            return System.IO.File.Exists(path);
        }
    }
}
