namespace Model
{
    public static class ModBaseFun
    {
        /// <summary>The server's connection string (Web.config "ConnectionString"); callers give the database.</summary>
        public static string DBString
        {
            get { return DBUtility.DbConnectionProvider.DefaultConnection; }
        }
    }
}
