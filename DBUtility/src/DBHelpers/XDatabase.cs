namespace DBUtility
{
    public class XDatabase
    {
        /// <summary>A context on the account set's database (its staff-management tables).</summary>
        public static DbContext GetYGGLConn(string dbName)
        {
            DbContext db = DbContext.Create(dbName);
            db.DbName = dbName;
            return db;
        }
    }
}
