namespace DBUtility.WebOnly
{
    public class DatabaseCRUDDAL
    {
        /// <summary>
        /// The database name the helpers are given for an account set: the name itself (a Web.config
        /// entry of that name, if any, supplies its connection).
        /// </summary>
        public static string ConfigDbName(string dbName) { return dbName; }
    }
}
