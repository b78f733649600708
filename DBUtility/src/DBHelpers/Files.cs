namespace DBUtility
{
    /// <summary>Connection settings the callers read from files.</summary>
    public class Files
    {
        /// <summary>
        /// The account-set server's connection string, whose catalog the callers replace with the
        /// account set's database (DBHelper.SqlConnectionOnlyString): Web.config's default
        /// connection ("ConnectionString").
        /// </summary>
        public static string read_zd_xml()
        {
            return DbConnectionProvider.DefaultConnection;
        }
    }
}
