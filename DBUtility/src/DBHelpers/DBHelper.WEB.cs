namespace DBUtility
{
    /// <summary>The web editions' form of DBHelper.</summary>
    public partial class DBHelper
    {
        /// <summary>
        /// The connection string of the account set dbName. version is the program version the
        /// caller runs as (Holders.BelmeTra.DESEncrypt.RealVersion); every version reads the same
        /// Web.config connection.
        /// </summary>
        public static string GetConnection(string version, string dbName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }
    }
}
