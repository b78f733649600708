namespace ConnUtility
{
    /// <summary>ADOTControl.WebDB(system database, database): the connection string of the database.</summary>
    public class ADOTControl
    {
        public static string WebDB(object systemDbName, string dbName)
        {
            return DBUtility.DbConnectionProvider.Resolve(dbName);
        }
    }
}
