namespace DBUtility
{
    public static class DapperDBContext
    {
        /// <summary>
        /// A context on dbName: its own Web.config entry when it has one, else the connection under
        /// key (see ConstVariableHelper.DataBaseKey) with its database replaced.
        /// </summary>
        public static DbContext DBContext(string key, string dbName)
        {
            return new DbContext(DbConnectionProvider.Setting(key) ?? DbConnectionProvider.DefaultConnection, dbName);
        }
    }
}
