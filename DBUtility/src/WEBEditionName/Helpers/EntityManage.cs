namespace DBUtility.WEBEditionName
{
    internal static class EntityManage
    {
        /// <summary>The connection string of the account set.</summary>
        public static string GetConnectionStringSettings(string DBName)
        {
            return DbConnectionProvider.Resolve(DBName);
        }

        /// <summary>Runs sql on the connection; the number of rows it changed.</summary>
        public static int ExecuteNonQuery(object connection, string sql)
        {
            return Ado.Exec(connection, sql);
        }
    }
}
