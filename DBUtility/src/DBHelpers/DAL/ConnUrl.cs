namespace DAL
{
    /// <summary>The connection string of an account-set database.</summary>
    public class ConnUrl
    {
        public static string GetConnUrl(string dbName)
        {
            return DBUtility.DbConnectionProvider.Resolve(dbName);
        }
    }
}
