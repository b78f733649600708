namespace DBUtility.WEBEditionName
{
    /// <summary>Contexts of PunchListQuery's jobs.</summary>
    internal static class DB_Context
    {
        /// <summary>A context on the connection with its database set to DBName.</summary>
        public static DbContext GetDbContext(string connection, string DBName) { return new DbContext(connection, DBName); }
    }
}
